using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On each bike: its state and speed, the start after the countdown, the time-trial timer, the
/// rider's gloves and the crash into traffic.
/// </summary>
public class BikeManager : MonoBehaviour
{
    public static BikeManager myScript;

    public enum Bikestate { BikeStopped, BikeMoving, BikeCrashed };
    public Bikestate CurrentBikeState = Bikestate.BikeStopped;

    [HideInInspector]
    public float BikeCurrentSpeed;
    // Speed gained a second while moving, up to BikeTopSpeed.
    public float mf_pickupValue, BikeTopSpeed;
    public int TrialTime;
    public Text Text_Timer;
    public GameObject[] Gloves;

    int TimeLeft;

    void Awake()
    {
        myScript = this;
    }

    void Update()
    {
        if (CurrentBikeState == Bikestate.BikeMoving && BikeCurrentSpeed < BikeTopSpeed)
        {
            BikeCurrentSpeed += mf_pickupValue * Time.deltaTime;
            if (BikeCurrentSpeed > BikeTopSpeed)
            {
                BikeCurrentSpeed = BikeTopSpeed;
            }
        }
    }

    void StartBike()
    {
        CurrentBikeState = Bikestate.BikeMoving;
    }

    public void LoadTimer()
    {
        TimeLeft = TrialTime;
        Text_Timer.text = string.Empty + TimeLeft;
        InvokeRepeating("Count_Timer", 1, 1);
    }

    void Count_Timer()
    {
        TimeLeft--;
        Text_Timer.text = string.Empty + TimeLeft;
        if (TimeLeft <= 0)
        {
            CancelInvoke("Count_Timer");
            GameManager.myScript.LevelComplete_In();
        }
    }

    public void Assign_Gloves()
    {
        // The stored bike number is 1-based, as in GameManager.
        int Bike = PlayerPrefs.GetInt(MyGamePrefs.Selected_Bike);
        for (int i = 0; i < Gloves.Length; i++)
        {
            Gloves[i].gameObject.SetActive(i == Bike - 1);
        }
    }

    /// <summary>
    /// Meeting traffic while riding: the traffic's trigger calls it.
    /// </summary>
    public void Bike_Crash()
    {
        if (CurrentBikeState == Bikestate.BikeMoving)
        {
            CurrentBikeState = Bikestate.BikeCrashed;
            BikeCurrentSpeed = 0;
            CancelInvoke("Count_Timer");
            GameManager.myScript.LevelFail_In();
        }
    }
}
