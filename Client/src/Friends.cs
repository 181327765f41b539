/*
 * A static string-to-string map shared across the process; it starts empty and has no logic.
 */
using UnityEngine;
using System.Collections.Generic;

using Ocean.Proto;


public static class Friends
{
    public static Dictionary<string,string> AllFriends = new Dictionary<string, string>();


}
