using UnityEngine;

/// <summary>
/// The music: each object holds an AudioSource.
/// </summary>
public class SoundsManager : MonoBehaviour
{
    public static SoundsManager myScript;
    public GameObject Sound_Menu, Sound_PlayBg, Sound_LC, Sound_LF;

    void Awake()
    {
        myScript = this;
    }
}
