/*
 * Immediate-mode picker: each OnGUI pass draws one 800x50 button per account, stacked 50 pixels
 * apart and labelled with name (or Guest), level and ID; clicking one stores that account as
 * selected and reboots the app.
 */
using UnityEngine;

public class AccountSelectionPanel : MonoBehaviour
{
    private void OnGUI()
    {
        int i = 0;
        foreach (AccountEntry p in SingletonPersistentBehaviour<Bootstrap>.Instance.Accounts)
        {
            Rect rect = new Rect(0, 0 + i * 50, 800, 50);
            if (GUI.Button(rect, (string.IsNullOrEmpty(p.DisplayName) ? "Guest" : p.DisplayName) + " Lv" + p.Level.ToString() + " (" + p.AccountID + ")"))
            {
                Debug.Log("setting selected account to " + p.AccountID);
                SingletonPersistentBehaviour<Bootstrap>.Instance.SelectedAccount = p.AccountID;
                SingletonPersistentBehaviour<AppController>.Instance.Reboot();
            }
            i++;
        }
    }
}
