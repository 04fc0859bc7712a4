/*
 * Runs the pre-ride countdown by having Show_Count reschedule itself once a second with Invoke.
 * Tween_CountingIn sets the count to 3 and shows it at once. Each call shows the number, pops it
 * in from scale 0, decreases the count and schedules the next call. So 3 shows at 0 s, 2 at 1 s
 * and 1 at 2 s, and at 3 s the text is hidden and GameManager.Start_Game runs.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The countdown before the ride: 3, 2, 1 a second apart, then the game starts.
/// </summary>
public class Tween_Counting : MonoBehaviour
{
    public static Tween_Counting myScript;
    public Text Text_Count;

    int Count;

    void Awake()
    {
        myScript = this;
    }

    public void Tween_CountingIn()
    {
        // Calling this again resets the count, but a Show_Count still scheduled stays pending, so
        // two chains would then run.
        Count = 3;
        Show_Count();
    }

    void Show_Count()
    {
        if (Count > 0)
        {
            Text_Count.text = string.Empty + Count;
            Text_Count.transform.localScale = new Vector3(0, 0, 1);
            iTween.ScaleTo(Text_Count.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
            Count--;
            Invoke("Show_Count", 1);
        }
        else
        {
            Text_Count.gameObject.SetActive(false);
            GameManager.myScript.Start_Game();
        }
    }
}
