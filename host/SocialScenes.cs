using System;
using UnityEngine;
using UnityEngine.UI;

namespace OceanHost
{
    /// <summary>
    /// What the hub scene and the prefabs hold for the hub's guild, chat, profile, name, leaderboard, achievement and quest screens with their row prefabs, and the hub tutorial's flow. Scenes.cs calls these while it registers
    /// and builds the scenes.
    /// </summary>
    public static class SocialScenes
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

        /// <summary>
        /// The name dialog (the hub's name change, the tutorial's name choice), inactive: its input
        /// field checks each new text (OnValueChange), its done button sends the name (Done) and
        /// fades while it may not be touched, its error text and its fee.
        /// </summary>
        public static InputNameDialog NameDialog(GameObject parent)
        {
            GameObject go = Scenes.Child(parent, "InputNameDialog");
            go.SetActive(false);
            InputNameDialog dialog = go.AddComponent<InputNameDialog>();
            dialog.m_input = Scenes.Child(go, "Input").AddComponent<InputField>();
            dialog.m_input.onValueChanged.AddListener(dialog.OnValueChange);
            dialog.m_button = Scenes.Button(go, "DoneButton", dialog.Done).gameObject.AddComponent<CanvasGroup>();
            Scenes.Wire(go);
            return dialog;
        }
    }
}
