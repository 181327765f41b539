/*
 * Builds the account picker. Start creates one AccountSelectionButton for each account held by
 * Bootstrap, in list order. OnEnable dims the backdrop with the UI camera's GaussianBlur, or with
 * a half-transparent black colour when no object named UICamera exists, and OnDisable turns the
 * blur off again.
 */
using UnityEngine;
using UnityEngine.UI;

public class AccountSelectionList : MonoBehaviour
{
    public GameObject m_rootObject;
    public Transform m_accountList;
    public GameObject m_accountButtonPrefab;
    public RawImage m_background;

    private GameObject m_UICamera;
    private Color m_originalBGColor;

    private void OnEnable()
    {
        m_UICamera = GameObject.Find("UICamera");
        if (m_UICamera != null)
        {
            var blur = m_UICamera.GetComponent<GaussianBlur>();
            blur.m_blurredImage = m_background;
            blur.enabled = true;
        }
        else
        {
            m_originalBGColor = m_background.color;
            m_background.color = new Color(0f, 0f, 0f, 0.5f);
        }
    }

    private void OnDisable()
    {
        if (m_UICamera != null)
        {
            var blur = m_UICamera.GetComponent<GaussianBlur>();
            blur.StopBlurring();
            blur.enabled = false;
            m_background.color = m_originalBGColor;
        }
    }
    private void Start()
    {
        // Keeps the picker alive across scene loads; AccountSelectionButton destroys this root
        // itself once an account is chosen, before the app reboots.
        DontDestroyOnLoad(m_rootObject);

        int index = 0;
        foreach (AccountEntry p in SingletonPersistentBehaviour<Bootstrap>.Instance.Accounts)
        {
            GameObject obj = Instantiate(m_accountButtonPrefab);
            AccountSelectionButton btn = obj.GetComponent<AccountSelectionButton>();
            obj.transform.SetParent(m_accountList, false);

            btn.m_playerName.text = string.IsNullOrEmpty(p.DisplayName) ? "Guest" : p.DisplayName;
            btn.m_captainLevel.text = p.Level.ToString();
            btn.AccountID = p.AccountID;
            // The running index drives the alternating row colours: row 0 gets the even colour,
            // row 1 the odd colour and row 2 the even colour again.
            btn.SetIndex(index);
            index++;
        }
    }
}
