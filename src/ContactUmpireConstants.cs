/*
 * Static properties that store umpire-hire state in PlayerPrefs. Each setter saves to disk
 * straight away. An unset hire flag reads as false and an unset count reads as 0.
 */
using UnityEngine;

public class ContactUmpireConstants
{
    /// <summary>
    /// Incrementing this property reads the stored value and writes it back plus one. Each
    /// increment therefore triggers its own save.
    /// </summary>
    public static int hiredUmpireforCount
    {
        set
        {
            PlayerPrefs.SetInt("hiredUmpireforCount", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("hiredUmpireforCount", 0);
        }
    }

    /// <summary>
    /// Keys follow the pattern isUmpireHiredFor plus a suffix. ContactUmpireScript builds the same
    /// prefix with the current tournament name to read and write these flags directly.
    /// </summary>
    public static bool isUmpireHiredForTournament1
    {
        get
        {
            return PlayerPrefsX.GetBool("isUmpireHiredForTournament1", false);
        }

        set
        {
            PlayerPrefsX.SetBool("isUmpireHiredForTournament1", value);
            PlayerPrefs.Save();
        }
    }

    public static bool isUmpireHiredForTournament2
    {
        get
        {
            return PlayerPrefsX.GetBool("isUmpireHiredForTournament2", false);
        }

        set
        {
            PlayerPrefsX.SetBool("isUmpireHiredForTournament2", value);
            PlayerPrefs.Save();
        }
    }

    public static bool isUmpireHiredForTournament3
    {
        get
        {
            return PlayerPrefsX.GetBool("isUmpireHiredForTournament3", false);
        }

        set
        {
            PlayerPrefsX.SetBool("isUmpireHiredForTournament3", value);
            PlayerPrefs.Save();
        }
    }

    public static bool isUmpireHiredForGully1
    {
        get
        {
            return PlayerPrefsX.GetBool("isUmpireHiredForGully1", false);
        }

        set
        {
            PlayerPrefsX.SetBool("isUmpireHiredForGully1", value);
            PlayerPrefs.Save();
        }
    }

    public static bool isUmpireHiredForGully2
    {
        get
        {
            return PlayerPrefsX.GetBool("isUmpireHiredForGully2", false);
        }

        set
        {
            PlayerPrefsX.SetBool("isUmpireHiredForGully2", value);
            PlayerPrefs.Save();
        }
    }

    public static bool isUmpireHiredForGully3
    {
        get
        {
            return PlayerPrefsX.GetBool("isUmpireHiredForGully3", false);
        }

        set
        {
            PlayerPrefsX.SetBool("isUmpireHiredForGully3", value);
            PlayerPrefs.Save();
        }
    }






}
