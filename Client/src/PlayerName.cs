/*
 * Keeps the local player's display name in a static field and raises NameChanged on every
 * assignment, even when the value is unchanged. GuessPlayerName prefers an authenticated social
 * user's name, then InstanceController.SuggestedName, then the device model. Format adds a
 * bracketed guild tag, and LimitLength truncates with an ellipsis.
 */
using UnityEngine;
using Ocean;

public class PlayerName
{
    static string m_name;
    public static OceanEvent NameChanged = new OceanEvent();
    public static string Name
    {
        get { return m_name; }
        set
        {
            m_name = value;
            if (NameChanged != null)
            {
                NameChanged.Invoke();
            }
        }
    }

    public static string GuessPlayerName()
    {
        if (Social.localUser != null && Social.localUser.authenticated)
        {
            return Social.localUser.userName;
        }

        if (!string.IsNullOrEmpty(InstanceController.SuggestedName))
        {
            return InstanceController.SuggestedName;
        }

        // Editor might not suggest name so generate one
        string name = SystemInfo.deviceModel;
        return name;
    }

    public static string Format(string name, string guild)
    {
        if (string.IsNullOrEmpty(guild))
        {
            return name;
        }
        return string.Format("{0} [{1}]", name, guild);
    }

    public static string LimitLength(string name, int length)
    {
        if (name.Length > length)
        {
            // Example: "Captain" with length 5 becomes "Capt..." since Substring keeps length
            // minus one characters. length must be at least 1, or Substring throws.
            return name.Substring(0, length - 1) + "...";
        }
        return name;
    }
}
