using UnityEngine;

/// <summary>
/// One mission: its kind and target. The selected mission writes its task, and ends the run as
/// complete when the ride reaches its target.
/// </summary>
public class Level_Info : MonoBehaviour
{
    public static Level_Info myScript;

    public enum LevelTypes { Score, OverTake, Combo };
    public LevelTypes LevelType;
    public int Target;

    bool Is_Completed;

    void Awake()
    {
        myScript = this;
    }

    public void Check_LevelType()
    {
        switch (LevelType)
        {
            case LevelTypes.Score:
                PlayAreaManager.myScript.Text_Task.text = "Score " + Target + " points";
                break;
            case LevelTypes.OverTake:
                PlayAreaManager.myScript.Text_Task.text = "Overtake " + Target + " vehicles";
                break;
            case LevelTypes.Combo:
                PlayAreaManager.myScript.Text_Task.text = "Make " + Target + " combos";
                break;
        }
    }

    public void Check_MissionStatus_Score(int Value)
    {
        Check_MissionStatus(LevelTypes.Score, Value);
    }

    public void Check_MissionStatus_OverTake(int Value)
    {
        Check_MissionStatus(LevelTypes.OverTake, Value);
    }

    public void Check_MissionStatus_Combo(int Value)
    {
        Check_MissionStatus(LevelTypes.Combo, Value);
    }

    void Check_MissionStatus(LevelTypes Type, int Value)
    {
        // Only this mission's kind counts, and only the first time the target is reached.
        if (Type != LevelType || Value < Target || Is_Completed)
        {
            return;
        }
        Is_Completed = true;
        // A career mission reached opens the next one; Selected_Mission is 1-based.
        int Mission = LevelManager.myScript.Selected_Mission;
        if (GameManager.myScript.Selected_GameMode == (int)GameManager.GameModes.CareerMode && PlayerPrefs.GetInt(MyGamePrefs.Unlkd_Missions) <= Mission)
        {
            PlayerPrefs.SetInt(MyGamePrefs.Unlkd_Missions, Mission + 1);
        }
        GameManager.myScript.LevelComplete_In();
    }
}
