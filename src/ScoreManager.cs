using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The end screen's values, and the career mission's high score.
/// </summary>
public class ScoreManager : MonoBehaviour
{
    public static ScoreManager myScript;
    public Text Text_Score, Text_NearMiss, Text_Combo;

    void Awake()
    {
        myScript = this;
    }

    public void Load_Values()
    {
        GameManager Game = GameManager.myScript;
        Text_Score.text = string.Empty + Game.GameScore;
        Text_NearMiss.text = string.Empty + Game.Count_NearMiss;
        Text_Combo.text = string.Empty + Game.Count_Combo;

        // Only a higher score replaces the stored one.
        if (Game.Selected_GameMode == (int)GameManager.GameModes.CareerMode)
        {
            string Key = MyGamePrefs.MissionHS[LevelManager.myScript.Selected_Mission - 1];
            if (Game.GameScore > PlayerPrefs.GetInt(Key))
            {
                PlayerPrefs.SetInt(Key, Game.GameScore);
            }
        }
    }
}
