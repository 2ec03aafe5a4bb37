/*
 * String constants used elsewhere in the game: a share message, a purchase id, mission names, a
 * level key, win and fail counter names and weapon names. The class has no logic, and callers
 * match on these exact strings, so editing one changes which stored or looked-up value they point
 * to.
 */
using UnityEngine;

public class AppConstants
{
    public const string FB_TEXT = "Hey Guys, I have treated the Cursed Zombies and now they look like humans, what are you waiting for? Try this Zombie Surgeon Specialist Game HERE...\nhttps://play.google.com/store/apps/details?id=com.example.zombie.doctor";

    //iab constants
    public const string UNLOCK_ADS = "unlock_ads";

    //Missions Constants
    public const string TIMEATTACK = "TIMEATTACK";
    public const string KILLSMISSION = "KILLSMISSION";
    public const string ESCAPEMISSION = "ESCAPEMISSION";
    public const string REMOVEADS_PURCHASED = "REMOVEADS_PURCHASED";
    public const string FREEMODE = "FREEMODE";

    //Level Counter
    public const string Level = "Level";

    //level Status Counters
    public const string FAILCOUNTER = "FAILCOUNTER";
    public const string SUCCESSCOUNTER = "SUCCESSCOUNTER";

    //Game weapons counters
    public const string Gun2 = "Gun2";
    public const string Gun3 = "Gun3";
    public const string Gun4 = "Gun4";
    public const string Gun5 = "Gun5";

}
