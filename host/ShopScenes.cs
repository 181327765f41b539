using System;
using UnityEngine;
using UnityEngine.UI;

namespace OceanHost
{
    /// <summary>
    /// What the hub scene and the prefabs hold for the hub's item shop with its cart, the pearl store, the offers and the ads' placements. Scenes.cs calls these while it registers
    /// and builds the scenes.
    /// </summary>
    public static class ShopScenes
    {
        /// <summary>
        /// The prefabs the screens load by path.
        /// </summary>
        public static void Register()
        {
        }

        /// <summary>
        /// The screens and their buttons on the hub. Called before Scenes.Wire(root).
        /// </summary>
        public static void AddToHub(GameObject root)
        {
        }

        /// <summary>
        /// What the wired objects need beside them. Called after Scenes.Wire(root).
        /// </summary>
        public static void AfterWire(GameObject root)
        {
        }
    }
}
