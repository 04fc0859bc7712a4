using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour
{
    public static LevelManager myScript;

    public bool Is_Test;
    public int Selected_Mission;

    public GameObject[] LevelObjs;

    void Awake()
    {
        myScript = this;
        // The default is given here, not in Start: GameManager turns this object on and reads the
        // selection through Check_Mission straight away, before any Start runs.
        if (!PlayerPrefs.HasKey(MyGamePrefs.Selected_MissionNo))
        {
            PlayerPrefs.SetInt(MyGamePrefs.Selected_MissionNo, 1);
        }
    }

    void Update()
    {

    }
    
    public void Check_Mission()
    {
        // In test mode the Inspector value of Selected_Mission is kept instead of the stored one.
        if (!Is_Test)
        {
            Selected_Mission = PlayerPrefs.GetInt(MyGamePrefs.Selected_MissionNo);
        }

        for (int i = 0; i < LevelObjs.Length; i++)
        {
            // Only the selected mission's object stays active; Selected_Mission is 1-based, so 0
            // or a value over the count leaves every level off.
            if (i == Selected_Mission - 1)
            {
                LevelObjs[i].gameObject.SetActive(true);
                Level_Info.myScript.Check_LevelType();
            }
            else
            {
                LevelObjs[i].gameObject.SetActive(false);
            }
        }
    }
}
