// Stand-in for the publisher's settings: coins and texts of the share and rate prompts, the run
// counts that open them, and the more-games page, which opens nothing.
using System.Collections.Generic;
using UnityEngine;

public class GameConfigs2015
{
    public static int Share_Coins = 100, Rate_Coins = 200;
    public static List<int> ShareLevels_ex = new List<int> { 2, 5 };
    public static List<int> RateLevels_ex = new List<int> { 3, 6 };
    public static string Share_text = "Share the ride with your friends!";
    public static string Rate_text = "Enjoying the ride? Rate us!";

    public static void moreGames()
    {
        Debug.Log("More games: publisher page requested");
    }
}
