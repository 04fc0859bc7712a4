/*
 * Brings in the end screen: LC_In activates the panel and scales it to full size with an elastic
 * ease over one second. LCBtn_In and LFBtn_In each scale in their own button row after a
 * half-second delay. The objects are expected to start at scale 0.
 */
using UnityEngine;

/// <summary>
/// Brings in the end screen, then its level complete or level fail buttons.
/// </summary>
public class Tween_LC : MonoBehaviour
{
    public static Tween_LC myScript;
    public GameObject Panel_LC, Btn_LC, Btn_LF;

    void Awake()
    {
        myScript = this;
    }

    public void LC_In()
    {
        Panel_LC.gameObject.SetActive(true);
        iTween.ScaleTo(Panel_LC.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
    }

    public void LCBtn_In()
    {
        iTween.ScaleTo(Btn_LC.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
    }

    public void LFBtn_In()
    {
        iTween.ScaleTo(Btn_LF.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
    }
}
