/*
 * Reads a number typed into an input field and stores it as BikeManager's pickup value when
 * EnterInput is called.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class InputFromUser : MonoBehaviour {

    public InputField mainInputField;
    // Use this for initialization
    void Start () {

        mainInputField.text = "Enter pickup Value...";
    }
	

    public void EnterInput()
    {
        
        try
        {

            // float.Parse throws on text that is not a number, including the text set in Start;
            // the catch only logs, and the previous value is kept.
            BikeManager.myScript.mf_pickupValue = float.Parse(mainInputField.text);
            Debug.Log("The mf_pickValue: " + BikeManager.myScript.mf_pickupValue);
        }
        catch
        {
            Debug.Log("This is an error");
        }
    }
}
