// Stand-in for the publisher's ad settings and ad runner: it shows no ad, it logs the page it was
// asked to run.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
    public static gameConfigs mee;
    public static string INGAME_page = "INGAME", LEVELCOMPLETE_page = "LEVELCOMPLETE";
    public static float LcAdDelay = 1, LfAdDelay = 1;

    void Awake()
    {
        mee = this;
    }

    public void runActions(string page, int count)
    {
        Debug.Log("Ads: page " + page + " x" + count + " (no ad shown)");
    }
}
