/*
 * Runs the player-name dialog. Each edit is checked for length locally, and after a delay the
 * server is asked whether the name is available. The reply colours a status line and enables or
 * disables the confirm button. Confirming sends a SetName request, which outside the tutorial is
 * first paid for in hard currency when no name-change resource is held. A successful result sets
 * m_done, which stops further checks, and then either exits the tutorial or stores the name and
 * closes the dialog in the hub.
 */
using Ocean;
using Ocean.Data;
using Ocean.Proto;

using UnityEngine;
using UnityEngine.UI;

using System.Collections;

public class InputNameDialog : Dialog
{
    public InputField m_input;
    public TextLocalizer m_errorText;

    public CanvasGroup m_button;
    public PriceLabel m_price;

    int m_minLength;

    bool m_done;

    string m_selectedName;

    float m_checkDelay;

    public void Awake()
    {
        // The input field enforces the maximum length itself, while the minimum is only checked in
        // OnValueChange.
        m_minLength = StaticData.GetConfigInt("PLAYER_NAME_MINLEN");
        m_input.characterLimit = StaticData.GetConfigInt("PLAYER_NAME_MAXLEN");
    }

    void OnEnable()
    {
        if (InstanceController.MapData.Type != MapType.Type.TUTORIAL)
        {
            // The price is the hard-currency equivalent of one name-change resource, which is the
            // same amount Done charges.
            m_price.Prepare(OceanResources.ConvertToHC(new Price(ResourceType.Type.SC_NAME_CHANGE, 1)), ResourceType.Type.HC);

            // The price shows only when the player holds no name-change resource, which is the
            // case where Done will charge.
            m_price.gameObject.SetActive(OceanResources.Get(ResourceType.Type.SC_NAME_CHANGE) == 0);
        }

        // If assigning the text raises OnValueChange, its check is queued with zero delay, and
        // later edits wait one second.
        m_checkDelay = 0;
        m_input.text = (InstanceController.MapData.Type == MapType.Type.TUTORIAL) ? PlayerName.GuessPlayerName() : string.Empty;
        m_checkDelay = 1;
        // This is reset so that a reopened dialog checks availability and accepts results again.
        m_done = false;

        m_errorText.gameObject.SetActive(false);
        RealtimeConnection.AddListener<UserNameAvailability>(OnUserNameAvailability);
        RealtimeConnection.AddListener<SetNameResult>(OnSetNameResult);
    }

    void OnDisable()
    {
        RealtimeConnection.RemoveListenersForTarget(this);
    }

    public void OnValueChange(string value)
    {
        // Cancelling any pending check means only the latest text is ever queried, so rapid typing
        // sends one request.
        StopAllCoroutines();

        if (value.Length < m_minLength)
        {
            SetInvalid();
            return;
        }

        StartCoroutine(CheckAvailability(m_checkDelay));
    }

    IEnumerator CheckAvailability(float delay)
    {
        yield return new WaitForSeconds(delay);

        CheckAvailability();
    }

    void CheckAvailability()
    {
        if (m_done)
        {
            return;
        }

        RealtimeConnection.Send(new CheckUserNameAvailability()
        {
            user_name = m_input.text
        });
    }

    public void Done()
    {
        if (InstanceController.MapData.Type != MapType.Type.TUTORIAL &&
            OceanResources.Get(ResourceType.Type.SC_NAME_CHANGE) == 0)
        {
            // The request is sent only inside the spend callback, so nothing goes out unless the
            // spend calls it.
            OceanResources.Spend(() =>
            {
                SetName setName = new SetName();

                setName.name = m_input.text;

                m_selectedName = m_input.text;

                RealtimeConnection.Send(setName);

                // The button stays disabled until a result arrives, which prevents a second
                // SetName being sent.
                m_button.SetInteractable(false);
            }, null, new Price(ResourceType.Type.HC, OceanResources.ConvertToHC(new Price(ResourceType.Type.SC_NAME_CHANGE, 1))));
        }
        else
        {
            SetName setName = new SetName();

            setName.name = m_input.text;

            m_selectedName = m_input.text;

            RealtimeConnection.Send(setName);

            m_button.SetInteractable(false);
        }
    }

    void OnUserNameAvailability(UserNameAvailability msg)
    {
        // Late availability replies after a successful rename must not overwrite the status line.
        if (m_done)
        {
            return;
        }

        SetAvailability(msg.is_available);
    }

    void OnSetNameResult(SetNameResult msg)
    {
        if (!msg.success)
        {
            // On failure the name is shown as taken and the button stays disabled until a new edit
            // passes the check.
            SetAvailability(false);
            return;
        }

        // On any map type other than tutorial or hub, success only sets this flag.
        m_done = true;

        if (InstanceController.MapData.Type == MapType.Type.TUTORIAL)
        {
            InstanceController.Exit();
        }
        else if (InstanceController.MapData.Type == MapType.Type.HUB)
        {
            PlayerName.Name = m_selectedName;

            Pop();
        }
    }

    void SetAvailability(bool available)
    {
        m_errorText.Text.color = available ? Color.white : Color.red;
        m_errorText.TextID = (available) ? "MI_SELECT_NAME_OK" : "MI_SELECT_NAME_TAKEN";
        m_errorText.gameObject.SetActive(true);

        m_button.SetInteractable(available);
    }

    void SetInvalid()
    {
        m_errorText.Text.color = Color.red;
        m_errorText.TextID = "MI_SELECT_NAME_TOO_SHORT";
        m_errorText.gameObject.SetActive(true);

        m_button.SetInteractable(false);
    }
}
