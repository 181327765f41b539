/*
 * Opens the view of the player's guild if they belong to one; otherwise pushes the guild browsing
 * dialog.
 */
using UnityEngine;

public class GuildButton : MonoBehaviour
{
    public Dialog m_guildsDialog;

    public void OnClick()
    {
        if (SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo != null)
        {
            ViewGuildDialog.Create(SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo).Show();
        }
        else
        {
            SingletonBehaviour<DialogManager>.Instance.PushDialog(m_guildsDialog);
        }
    }
}
