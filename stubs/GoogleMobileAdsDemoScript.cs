// Stand-in for the rewarded video ads: there is no video, so nothing is rewarded.
using UnityEngine;

public class GoogleMobileAdsDemoScript
{
    public static GoogleMobileAdsDemoScript mee = new GoogleMobileAdsDemoScript();

    public void ShowRewardBasedVideo()
    {
        Debug.Log("Ads: no rewarded video to show");
    }
}
