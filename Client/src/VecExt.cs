/*
 * Adds component-wise Vector2 multiplication: (2,3) scaled by (4,5) gives (8,15).
 */
using UnityEngine;

static class VecExt
{
    public static Vector2 Scaled(this Vector2 v, Vector2 scale) {
        return new Vector2(v.x * scale.x, v.y * scale.y);
    }
}
