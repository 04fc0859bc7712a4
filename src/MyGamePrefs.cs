/// <summary>
/// Keys of the stored preferences, each key's text its own name, and the menu's choices kept for
/// the ride.
/// </summary>
public class MyGamePrefs
{
    public const string Selected_Bike = "Selected_Bike";
    public const string Selected_GameMode = "Selected_GameMode";
    public const string lvlnumber = "lvlnumber";
    public const string ratedone = "ratedone";
    public const string Unlkd_Missions = "Unlkd_Missions";
    public const string Selected_MissionNo = "Selected_MissionNo";
    public const string Total_Coins = "Total_Coins";
    // 0 the on-screen buttons, 1 tilt.
    public const string Selected_Controls = "Selected_Controls";

    // One high score key a career mission, mission 1 first.
    public static string[] MissionHS = { "MissionHS1", "MissionHS2", "MissionHS3", "MissionHS4", "MissionHS5" };

    // The menu's way choice: 1 one-way, 2 two-way.
    public static int Sel_WayType;
    public static bool Is_CameFromMC;
}
