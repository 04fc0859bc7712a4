// Stand-in for the social share service: it posts nothing.
using UnityEngine;

public class FBMainMenu
{
    public static FBMainMenu Instance = new FBMainMenu();

    public void RequestToFBShare()
    {
        Debug.Log("Share: requested (nothing posted)");
    }
}
