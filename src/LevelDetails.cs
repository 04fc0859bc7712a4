/*
 * Drives one mission button on a selection screen. It locks or unlocks the button against the
 * saved count of unlocked missions, and once a second it highlights the button when it is the
 * saved selection.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelDetails : MonoBehaviour
{
    public static LevelDetails myScript;

    public int MissionNo;
    public GameObject Lock;
    public GameObject Alpha;
    public Text Text_MissionTtl, Text_HighScore;

    void Awake()
    {
        myScript = this;
        // Child order is fixed: 0 is the Alpha object, 2 the title, 3 the high score and 4 the
        // lock; these assignments replace anything set in the Inspector.
        Alpha = gameObject.transform.GetChild(0).gameObject;
        Text_MissionTtl = gameObject.transform.GetChild(2).GetComponent<Text>();
        Text_HighScore = gameObject.transform.GetChild(3).GetComponent<Text>();
        Lock = gameObject.transform.GetChild(4).gameObject;
    }

    void Start()
    {
        Check_LevelDetails();
        // Polling every second, starting after one, picks up a selection changed elsewhere without
        // needing a callback.
        InvokeRepeating("Check_SelMission", 1, 1);
    }

    public void Check_LevelDetails()
    {
        int TempLvl = PlayerPrefs.GetInt(MyGamePrefs.Unlkd_Missions);
        // Missions numbered up to the unlocked count are open; MissionNo is one-based, so mission
        // 1 reads the key MissionHS[0].
        if (MissionNo <= TempLvl)
        {
            Lock.gameObject.SetActive(false);
            Alpha.gameObject.SetActive(false);
            gameObject.GetComponent<Button>().enabled = true;
            Text_HighScore.text = "High Score\n" + PlayerPrefs.GetInt(MyGamePrefs.MissionHS[MissionNo - 1]);
        }
        else
        {
            Lock.gameObject.SetActive(true);
            Alpha.gameObject.SetActive(true);
            gameObject.GetComponent<Button>().enabled = false;
        }
    }

    public void Check_SelMission()
    {
        int TempNo = PlayerPrefs.GetInt(MyGamePrefs.Selected_MissionNo);
        if (TempNo == MissionNo)
        {
            Text_MissionTtl.color = MenuManager.myScript.Color_Yellow;
            // The selected mission's high score is stretched to 1.1 vertically, and the others
            // return to 1.
            iTween.ScaleTo(Text_HighScore.gameObject, iTween.Hash("x", 1, "y", 1.1, "time", 1f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
            
        }
        else
        {
            Text_MissionTtl.color = Color.white;
            iTween.ScaleTo(Text_HighScore.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
        }
    }
}
