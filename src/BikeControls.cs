using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The ride controls: the wheelie button, the score text and the two controls panels.
/// </summary>
public class BikeControls : MonoBehaviour
{
    public static BikeControls myScript;

    // Held while the wheelie button is down.
    [HideInInspector]
    public bool Is_WheelieUsing;
    public Text Text_Score;
    public GameObject Panel_BtnCtrls, Panel_TiltCtrls;

    void Awake()
    {
        myScript = this;
    }

    public void CheckControls()
    {
        bool Is_Tilt = PlayerPrefs.GetInt(MyGamePrefs.Selected_Controls) == 1;
        Panel_TiltCtrls.gameObject.SetActive(Is_Tilt);
        Panel_BtnCtrls.gameObject.SetActive(!Is_Tilt);
    }
}
