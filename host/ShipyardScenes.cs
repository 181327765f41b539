using System;
using UnityEngine;
using UnityEngine.UI;

namespace OceanHost
{
    /// <summary>
    /// What the hub scene and the prefabs hold for the hub's shipyard, fitting, inventory, crew, talent, resource and captain screens with their icon, slot and popup prefabs. Scenes.cs calls these while it registers
    /// and builds the scenes.
    /// </summary>
    public static class ShipyardScenes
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
