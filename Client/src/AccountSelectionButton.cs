/*
 * One row of the account picker: it shades itself by list position, and when clicked it stores its
 * account ID as the selected account, destroys the picker's root object and reboots the app.
 */
using UnityEngine;
using UnityEngine.UI;

public class AccountSelectionButton : MonoBehaviour
{
    public Color m_backgroundOdd;
    public Color m_backgroundEven;
    public Text m_playerName;
    public Text m_captainLevel;
    [HideInInspector]
    public string AccountID;

    public void SetIndex(int index)
    {
        GetComponent<Image>().color = index % 2 == 0 ? m_backgroundEven : m_backgroundOdd;
    }

    public void SelectAccountToSync()
    {
        SingletonPersistentBehaviour<Bootstrap>.Instance.SelectedAccount = AccountID;
        Destroy(GetComponentInParent<AccountSelectionList>().m_rootObject);
        SingletonPersistentBehaviour<AppController>.Instance.Reboot();
    }
}
