using UnityEngine;

/// <summary>
/// The menu: its highlight colour, the reward asked for by a video, and the first mission open.
/// </summary>
public class MenuManager : MonoBehaviour
{
    public static MenuManager myScript;
    public static string videooption;
    public Color Color_Yellow;

    void Awake()
    {
        myScript = this;
        if (!PlayerPrefs.HasKey(MyGamePrefs.Unlkd_Missions))
        {
            PlayerPrefs.SetInt(MyGamePrefs.Unlkd_Missions, 1);
        }
    }
}
