using UnityEngine;

/// <summary>
/// Booleans kept in PlayerPrefs as 1 and 0; a missing key reads as false.
/// </summary>
public class PlayerPreFX
{
    public static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }

    public static bool GetBool(string key)
    {
        return PlayerPrefs.GetInt(key) == 1;
    }
}
