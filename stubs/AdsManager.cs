// Stand-in for the ads and sign-in manager: it keeps the G+ button's state and signs nobody in.
using UnityEngine;

public enum GPLUS_STATE { SHOW, HIDE };

public class AdsManager
{
    public static AdsManager Instance = new AdsManager();
    public GPLUS_STATE GPlusButton;

    public void RequestToGPlusButton(GPLUS_STATE state)
    {
        GPlusButton = state;
        Debug.Log("G+ button: " + state);
    }
}
