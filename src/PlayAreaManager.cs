/*
 * Holds the ride HUD panels and the mission task text, and scales the task panel and HUD in and
 * out with iTween. Task_In grows the task panel from its starting scale to full size with an
 * elastic ease. PlayArea_Out shrinks both the HUD and the task panel to zero over half a second.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The ride HUD and the mission's task panel.
/// </summary>
public class PlayAreaManager : MonoBehaviour
{
    public static PlayAreaManager myScript;
    public GameObject Panel_PlayArea, Panel_Task, Panel_OppSide;
    public Text Text_Task;

    void Awake()
    {
        myScript = this;
    }

    public void Task_In()
    {
        iTween.ScaleTo(Panel_Task.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
    }

    public void PlayArea_Out()
    {
        iTween.ScaleTo(Panel_PlayArea.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(Panel_Task.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.linear));
    }
}
