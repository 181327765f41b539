/*
 * Samples a square grid of amplitude values centred on the world origin, Size units wide with
 * Resolution points per side. It interpolates within one of two triangles in each cell. With no
 * map, or a cell outside the array, it returns 1.
 */
using Unity.IL2CPP.CompilerServices;
using UnityEngine;

public class AmplitudeMap : MonoBehaviour
{
    [SerializeField] public float[] Map;
    [SerializeField] public int Resolution = 75;
    [SerializeField] public float Size = 200f;

    public float Sample(Vector2 worldPosition)
    {
        return Sample(worldPosition.x, worldPosition.y);
    }

    [Il2CppSetOption(Option.NullChecks, false)]
    [Il2CppSetOption(Option.ArrayBoundsChecks, false)]
    public float Sample(float x, float z)
    {
        if (Map == null || Map.Length == 0)
        {
            return 1.0f;
        }

        // This is the spacing between samples: the defaults give 200 / 74 ≈ 2.70 units. A
        // Resolution of 1 would divide by zero.
        float modelScaleX = Size / (Resolution - 1);
        float modelScaleY = Size / (Resolution - 1);

        // Shifts coordinates so the corner at -Size/2 maps to index 0, and clamps lower positions
        // to 0. For example, x = 0 gives 100 / 2.70 = 37, the middle column.
        float sampleX = Mathf.Max(((x + Size * 0.5f) / modelScaleX), 0);
        float sampleZ = Mathf.Max(((z + Size * 0.5f) / modelScaleY), 0);

        // Interpolation
        float interpX = sampleX - (int)sampleX;
        float interpZ = sampleZ - (int)sampleZ;

        // At or beyond the far edge, the last cell is used with full weight on its far side, so
        // the edge value is returned.
        if (sampleX >= Resolution - 1)
        {
            sampleX = Resolution - 2;
            interpX = 1;
        }

        if (sampleZ >= Resolution - 1)
        {
            sampleZ = Resolution - 2;
            interpZ = 1;
        }

        // Takes the general shape of the y = x function, diagonal from bottom left to top right
        int y1x1 = (int)sampleZ * Resolution + (int)sampleX;
        int y1x2 = (int)sampleZ * Resolution + (int)sampleX + 1;
        int y2x1 = ((int)sampleZ + 1) * Resolution + (int)sampleX;
        int y2x2 = ((int)sampleZ + 1) * Resolution + (int)sampleX + 1;

        // indices outside the map fall back to the default amplitude
        int mapLength = Map.Length;
        // The uint cast turns negative indices into large values, so one comparison catches both
        // ends.
        if ((uint)y1x1 >= mapLength ||
            (uint)y1x2 >= mapLength ||
            (uint)y2x1 >= mapLength ||
            (uint)y2x2 >= mapLength)
        {
            return 1.0f;
        }

        float m00 = Map[y1x1];
        float m10 = Map[y1x2];
        float m01 = Map[y2x1];
        float m11 = Map[y2x2];

        // The cell is split where interpX + interpZ = 1: above that line it blends from the m11
        // corner, below it from m00. For example, interpX 0.2 and interpZ 0.3 sum to 0.5, giving
        // the lower result m00 + (m10-m00)*0.2 + (m01-m00)*0.3.
        if (1.0f - interpX < interpZ)
        {
            // upper triangle
            return m11 + ((m01 - m11) * (1 - interpX) + (m10 - m11) * (1 - interpZ));
        }
        else
        {
            // lower triangle
            return m00 + ((m10 - m00) * interpX + (m01 - m00) * interpZ);
        }
    }
}
