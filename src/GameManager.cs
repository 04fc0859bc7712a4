/*
 * Runs one play session of a bike game. On Start it spawns the bike chosen in PlayerPrefs, sets up
 * the stored game mode and cross-fades from menu music to gameplay music. Each frame, while the
 * bike is neither crashed nor stopped, Call_Score adds points behind a gate that an Invoke reopens
 * after a delay set by speed. AlignTile reuses a fixed pool of road tiles ahead of the current
 * one, mixing normal tiles, special tiles and a multi-tile set. Near misses build combos with a
 * draining bar, and the result methods show panels, may open share or rate popups and schedule
 * ads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Static handle assigned in Awake; other scripts reach this instance through it, and
    /// Check_Combo reads Temp_NearMiss through it as well.
    /// </summary>
    public static GameManager myScript;

    /// <summary>
    /// GamePlay is set in Start and Pause_Out, Pause and PauseCtrls by the pause methods, and
    /// LevelFail by LevelFail_In.
    /// </summary>
    public enum GameState {None,GamePlay,Pause,PauseCtrls,LevelFail,LevelComplete};
    public GameState CurrentGameState = GameState.None;

    /// <summary>
    /// Front tile of the road; AlignTile places each new tile PositionDiff ahead of it along local
    /// z, then makes the new tile current.
    /// </summary>
    public GameObject CurrenTile;
    /// <summary>
    /// DesignTiles cycle during normal runs and SpecialDesignTiles fill the gap between the two
    /// intervals; in SpecificDesignSetTiles the first and last entries open and close a set, and
    /// the middle entries repeat between them.
    /// </summary>
    public GameObject[] DesignTiles, SpecialDesignTiles, SpecificDesignSetTiles;
    /// <summary>
    /// Thresholds that AlignTile compares with TempCountForInit to choose the pool for the next
    /// tile.
    /// </summary>
    public int SpecialTileInterval, SpecialSetTileInterval;
    /// <summary>
    /// Tile behind the current one; it is moved away and hidden when the next tile is placed.
    /// </summary>
    [HideInInspector]
    public GameObject OldTile;
    /// <summary>
    /// Distance along local z between consecutive tiles.
    /// </summary>
    public float PositionDiff;
    /// <summary>
    /// Running score; Call_Score and Check_Combo add to it, and Call_Score writes it to the score
    /// text.
    /// </summary>
    [HideInInspector]
    public int GameScore;
    [HideInInspector]
    public float TempScoreMulValue;
    [HideInInspector]
    public bool Is_GameStarted, Is_Align;
    public GameObject Panel_Pause, Panel_LF, Canvas_LC, BtnPanel_LC, Btn_Panel_LF;
    public Text Text_MissionState;
    
    public Text Ratetext;
    public Text Sharetext;
    public GameObject ratePopUp;
    public GameObject sharePopUp;


    /// <summary>
    /// Awake sets this to 1, and Update scores only while it stays 1.
    /// </summary>
    [HideInInspector]
    public int GameTime = 0;

    /// <summary>
    /// Raw mode number from PlayerPrefs; the scoring, near-miss and next-scene code compare this
    /// number, not GameMode.
    /// </summary>
    public int Selected_GameMode;

    /// <summary>
    /// The playable modes have values 1 to 5, matching the stored numbers, so Awake's default of 1
    /// means CareerMode.
    /// </summary>
    public enum GameModes { None, CareerMode, EndLessMode, TimeTrail, FreeRide , DailyMissions};
    public GameModes GameMode;

    /// <summary>
    /// Two mission holders; each mission-mode setup turns one on and the other off.
    /// </summary>
    public GameObject LevelObj_Missions, LevelObj_DailyMissions;

    /// <summary>
    /// Count_NearMiss is the session total and Count_Combo the number of combos; both are passed to
    /// the mission checks.
    /// </summary>
    [HideInInspector]
    public int Count_NearMiss = 0, Count_Combo = 0;

    /// <summary>
    /// Spawn reference; its local position and rotation set where the bike first appears.
    /// </summary>
    public GameObject PlayerRefObj;

    public GameObject[] Player_Bikes;

    /// <summary>
    /// One-based index into Player_Bikes, loaded in Start.
    /// </summary>
    public int Selected_Bike;

    [HideInInspector]
    public GameObject PlayerBike_Clone;

    public GameObject[] AI_Objects;

    /// <summary>
    /// Gate for Call_Score: it is cleared after each award and set again by CanAddScoreTrue through
    /// Invoke. Points are spaced by a delay chosen from speed instead of landing on every frame.
    /// </summary>
    [HideInInspector]
    public bool Is_ScoreCanAdd = false;

    /// <summary>
    /// Next indices into DesignTiles and SpecialDesignTiles; each wraps to 0 after the last entry.
    /// </summary>
    public int TempTileCount,TempSpTileCount;
    /// <summary>
    /// TempCountForInit counts tiles since the last reset and selects the pool. TempCountForSetLoop
    /// is the next middle index of the set. TempCount_LoopTimes is the index at which the closing
    /// tile is scheduled.
    /// </summary>
    [HideInInspector]
    public int TempCountForInit, TempCountForSetLoop, TempCount_LoopTimes;
    [HideInInspector]
    public GameObject AtPresentTile;
    /// <summary>
    /// Is_Set1st marks that the set's opening tile is placed; Is_SetLast makes the next call place
    /// the closing tile and reset.
    /// </summary>
    [HideInInspector]
    bool Is_Set1st, Is_SetLast;

    /// <summary>
    /// Writes defaults for missing preference keys before any Start reads them: bike 1, mode 1,
    /// level counter 0, and the rate flag as the string false, which CheckShare compares against.
    /// </summary>
    void Awake()
    {
        myScript = this;
        GameTime = 1;
        if (!PlayerPrefs.HasKey(MyGamePrefs.Selected_Bike))
        {
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Bike, 1);
        }
        if (!PlayerPrefs.HasKey(MyGamePrefs.Selected_GameMode))
        {
            PlayerPrefs.SetInt(MyGamePrefs.Selected_GameMode, 1);
        }

        if (!PlayerPrefs.HasKey(MyGamePrefs.lvlnumber))
        {
            PlayerPrefs.SetInt(MyGamePrefs.lvlnumber, 0);
        }

        if (!PlayerPrefs.HasKey(MyGamePrefs.ratedone))
        {
            PlayerPrefs.SetString(MyGamePrefs.ratedone, "false");
        }
    }

    /// <summary>
    /// Selected_Bike must be loaded before Assign_Player indexes Player_Bikes with it.
    /// </summary>
    void Start()
    {
        Selected_Bike = PlayerPrefs.GetInt(MyGamePrefs.Selected_Bike);
        Assign_Player();
        Check_GameMode();

        // Scoring opens only after setup, and the gate starts true so the first Update can award
        // points.
        TempScoreMulValue = 1;
        Is_ScoreCanAdd = true;
        CurrentGameState = GameState.GamePlay;
        if (SoundsManager.myScript != null)
        {
            // Cross-fade: the menu sound is driven toward 0 while the gameplay sound starts and is
            // driven toward 1, both with the same timing arguments.
            ValueTo.VolumeTo(SoundsManager.myScript.Sound_Menu, 0, 2, 0, iTween.EaseType.linear);
            SoundsManager.myScript.Sound_PlayBg.GetComponent<AudioSource>().Play();
            ValueTo.VolumeTo(SoundsManager.myScript.Sound_PlayBg, 1, 2, 0, iTween.EaseType.linear);
        }



        if (gameConfigs.mee)
        {
            gameConfigs.mee.runActions(gameConfigs.INGAME_page, 1);
        }

        // Hides this button during play; lcaddelay and lfaddelay show it again after a result.
        AdsManager.Instance.RequestToGPlusButton(GPLUS_STATE.HIDE);
    }

    void Update()
    {
        // Scores every frame while GameTime is 1, and stops once the bike state becomes crashed or
        // stopped.
        if (GameTime == 1)
        {
            if (BikeManager.myScript != null)
            {
                if (BikeManager.myScript.CurrentBikeState != BikeManager.Bikestate.BikeCrashed && BikeManager.myScript.CurrentBikeState != BikeManager.Bikestate.BikeStopped)
                {
                    Call_Score();
                }
            }
        }
    }

    public void Assign_Player()
    {
        // Selected_Bike is one-based, so a stored 1 picks Player_Bikes[0]. Instantiate takes the
        // given position and rotation as world space, so PlayerRefObj's local values are used as
        // world values.
        PlayerBike_Clone = Instantiate(Player_Bikes[Selected_Bike - 1].gameObject, PlayerRefObj.transform.localPosition, PlayerRefObj.transform.localRotation) as GameObject;
        Tween_Counting.myScript.Tween_CountingIn();
        for (int i = 0; i < AI_Objects.Length; i++)
        {
            AI_Objects[i].gameObject.SetActive(true);
        }

        BikeManager.myScript.Assign_Gloves();
    }

    public void ResetPlayer(Vector3 InitPos)
    {
        // Spawns a new bike at InitPos; this only replaces the reference and does not destroy the
        // previous clone.
        PlayerBike_Clone = Instantiate(Player_Bikes[Selected_Bike - 1].gameObject, InitPos, PlayerRefObj.transform.localRotation) as GameObject;
    }

    public void Start_Game()
    {
        // Invoke looks up StartBike by name with no delay, so the name must match BikeManager's
        // method exactly.
        BikeManager.myScript.Invoke("StartBike", 0);
    }

    public void Check_GameMode()
    {
        Selected_GameMode = PlayerPrefs.GetInt(MyGamePrefs.Selected_GameMode);
        // A stored value outside 1 to 5 matches no case and sets up no mode; FreeRide only records
        // the mode.
        switch (Selected_GameMode)
        {
            case (int)GameModes.CareerMode:
                GameMode = GameModes.CareerMode;
                Assign_MissionMode();
                break;
            case (int)GameModes.EndLessMode:
                GameMode = GameModes.EndLessMode;
                Assign_EndlessMode();
                break;
            case (int)GameModes.TimeTrail:
                GameMode = GameModes.TimeTrail;
                Assign_TimeTrail();
                break;
            case (int)GameModes.FreeRide:
                GameMode = GameModes.FreeRide;
                break;
            case (int)GameModes.DailyMissions:
                GameMode = GameModes.DailyMissions;
                Assign_DailyMissions();
                break;
        }
    }

    /// <summary>
    /// Turning the career object on before Check_Mission lets its LevelManager Awake run and set
    /// LevelManager.myScript, which Call_Score and Add_NearMiss use later. Unlike daily missions,
    /// career mode also applies the way type.
    /// </summary>
    public void Assign_MissionMode()
    {
        PlayAreaManager.myScript.Panel_Task.gameObject.SetActive(true);
        PlayAreaManager.myScript.Task_In();
        LevelObj_Missions.gameObject.SetActive(true);
        LevelObj_DailyMissions.gameObject.SetActive(false);
        LevelObj_Missions.GetComponent<LevelManager>().Check_Mission();

        Check_WayMode();
    }

    public void Assign_EndlessMode()
    {
        Check_WayMode();
    }

    /// <summary>
    /// Way type 1 passes 0 and type 2 passes 1 to the gameplay handler, and type 2 also shows the
    /// opposite-side panel; any other value changes nothing.
    /// </summary>
    void Check_WayMode()
    {
        if (MyGamePrefs.Sel_WayType == 1)
        {
            HR_GamePlayHandler._instance.Check_WayMode(0);
        }
        else if (MyGamePrefs.Sel_WayType == 2)
        {
            HR_GamePlayHandler._instance.Check_WayMode(1);
            PlayAreaManager.myScript.Panel_OppSide.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Time trial setup only starts BikeManager's timer.
    /// </summary>
    public void Assign_TimeTrail()
    {
        BikeManager.myScript.LoadTimer();
    }

    /// <summary>
    /// Same as Assign_MissionMode, with the two mission objects swapped and no way-type check.
    /// </summary>
    public void Assign_DailyMissions()
    {
        PlayAreaManager.myScript.Panel_Task.gameObject.SetActive(true);
        PlayAreaManager.myScript.Task_In();
        LevelObj_DailyMissions.gameObject.SetActive(true);
        LevelObj_Missions.gameObject.SetActive(false);
        LevelObj_DailyMissions.GetComponent<LevelManager>().Check_Mission();
    }

    /// <summary>
    /// Points per award depend on speed band and wheelie: below 50 gives 1 (2 with a wheelie), 50
    /// up to 100 gives 2 (3), and 100 and above gives 3 (4). Faster bands also reopen the gate
    /// sooner. Example: at speed 75 with a wheelie, 3 points are added and the gate reopens after
    /// 0.01 s.
    /// </summary>
    public void Call_Score()
    {
        if (BikeManager.myScript != null)
        {
            if (Is_ScoreCanAdd)
            {
                if (BikeManager.myScript.BikeCurrentSpeed < 50)
                {
                    if (BikeControls.myScript.Is_WheelieUsing)
                    {
                        GameScore = GameScore + 2;
                    }
                    else
                    {
                        GameScore++;
                    }
                    Invoke("CanAddScoreTrue", 0.25f);
                }
                else if (BikeManager.myScript.BikeCurrentSpeed >= 50 && BikeManager.myScript.BikeCurrentSpeed < 100)
                {
                    if (BikeControls.myScript.Is_WheelieUsing)
                    {
                        GameScore = GameScore + 3;
                    }
                    else
                    {
                        GameScore = GameScore + 2;
                    }
                    Invoke("CanAddScoreTrue", 0.01f);
                }
                else if (BikeManager.myScript.BikeCurrentSpeed >= 100)
                {
                    if (BikeControls.myScript.Is_WheelieUsing)
                    {
                        GameScore = GameScore + 4;
                    }
                    else
                    {
                        GameScore = GameScore + 3;
                    }
                    Invoke("CanAddScoreTrue", 0.001f);
                }
                // Closed whichever band matched; the Invoke scheduled above reopens it on a later
                // frame.
                Is_ScoreCanAdd = false;
                BikeControls.myScript.Text_Score.text = string.Empty + GameScore;


                if (Selected_GameMode == (int)GameModes.CareerMode || Selected_GameMode == (int)GameModes.DailyMissions)
                {
                    if (LevelManager.myScript != null)
                    {
                        // Mission numbers are one-based; the active mission's Level_Info checks
                        // the new score against its target.
                        LevelManager.myScript.LevelObjs[LevelManager.myScript.Selected_Mission - 1].GetComponent<Level_Info>().Check_MissionStatus_Score(GameScore);
                    }
                }

            }
        }
    }

    void CanAddScoreTrue()
    {
        Is_ScoreCanAdd = true;
    }

    /// <summary>
    /// Places the next tile PositionDiff ahead of CurrenTile, hides the tile before it and advances
    /// the counters. Below SpecialTileInterval a normal tile is placed; at or above
    /// SpecialSetTileInterval the set runs; in between a special tile is placed. Example with
    /// intervals 3 and 5, a four-tile set and TempCount_LoopTimes 2: normal, normal, normal,
    /// special, special, set[0], set[1], set[3], then the count is back at 0.
    /// </summary>
    public void AlignTile()
    {
        if (TempCountForInit < SpecialTileInterval)
        {
            AtPresentTile = DesignTiles[TempTileCount].gameObject;
            AtPresentTile.gameObject.SetActive(true);
            AtPresentTile.transform.localPosition = new Vector3(CurrenTile.transform.localPosition.x, CurrenTile.transform.localPosition.y, CurrenTile.transform.localPosition.z + PositionDiff);
            if (OldTile != null)
            {
                Tile_MovingOutOfScreen(OldTile);
            }
            OldTile = CurrenTile;
            CurrenTile = AtPresentTile;

            if (TempTileCount < DesignTiles.Length - 1)
            {
                TempTileCount++;
            }
            else
            {
                TempTileCount = 0;
            }

            TempCountForInit++;
            // Clearing the set index here means the set branch raises it from 0 to 1 after each
            // opening tile.
            TempCountForSetLoop = 0;

            print("Am Here Normal Loop");
        }
        else if (SpecialSetTileInterval <= TempCountForInit)
        {

            // The set branch does not advance TempCountForInit, so it keeps being chosen until the
            // closing tile resets the count.
            if (!Is_Set1st)
            {
                AtPresentTile = SpecificDesignSetTiles[0].gameObject;
                AtPresentTile.gameObject.SetActive(true);
                AtPresentTile.transform.localPosition = new Vector3(CurrenTile.transform.localPosition.x, CurrenTile.transform.localPosition.y, CurrenTile.transform.localPosition.z + PositionDiff);
                if (OldTile != null)
                {
                    Tile_MovingOutOfScreen(OldTile);
                }
                OldTile = CurrenTile;
                CurrenTile = AtPresentTile;

                Is_Set1st = true;
                TempCountForSetLoop++;
            }
            else
            {
                if (Is_SetLast)
                {
                    // Closing tile is the last entry; clearing both flags and the count sends the
                    // next call back to normal tiles.
                    AtPresentTile = SpecificDesignSetTiles[SpecificDesignSetTiles.Length - 1].gameObject;
                    AtPresentTile.gameObject.SetActive(true);
                    AtPresentTile.transform.localPosition = new Vector3(CurrenTile.transform.localPosition.x, CurrenTile.transform.localPosition.y, CurrenTile.transform.localPosition.z + PositionDiff);
                    if (OldTile != null)
                    {
                        Tile_MovingOutOfScreen(OldTile);
                    }
                    OldTile = CurrenTile;
                    CurrenTile = AtPresentTile;

                    Is_SetLast = false;
                    Is_Set1st = false;
                    TempCountForInit = 0;
                }
                else
                {
                    // Middle tiles run from index 1 to Length-2 and wrap back to 1; once the index
                    // reaches TempCount_LoopTimes, Is_SetLast makes the next call place the
                    // closing tile.
                    AtPresentTile = SpecificDesignSetTiles[TempCountForSetLoop].gameObject;
                    AtPresentTile.gameObject.SetActive(true);
                    AtPresentTile.transform.localPosition = new Vector3(CurrenTile.transform.localPosition.x, CurrenTile.transform.localPosition.y, CurrenTile.transform.localPosition.z + PositionDiff);
                    if (OldTile != null)
                    {
                        Tile_MovingOutOfScreen(OldTile);
                    }
                    OldTile = CurrenTile;
                    CurrenTile = AtPresentTile;
                    Is_Set1st = true;
                    if (TempCountForSetLoop < SpecificDesignSetTiles.Length - 2)
                    {
                        TempCountForSetLoop++;
                        if (TempCountForSetLoop >= TempCount_LoopTimes)
                        {
                            Is_SetLast = true;
                        }
                    }
                    else
                    {
                        if (TempCountForSetLoop >= TempCount_LoopTimes)
                        {
                            Is_SetLast = true;
                        }
                        TempCountForSetLoop = 1;
                    }

                }

                print("Am in Specail Set");
            }
        }
        else if (SpecialDesignTiles.Length >= 1)
        {
            // Special tiles count toward TempCountForInit, unlike set tiles.
            AtPresentTile = SpecialDesignTiles[TempSpTileCount].gameObject;
            AtPresentTile.gameObject.SetActive(true);
            AtPresentTile.transform.localPosition = new Vector3(CurrenTile.transform.localPosition.x, CurrenTile.transform.localPosition.y, CurrenTile.transform.localPosition.z + PositionDiff);
            if (OldTile != null)
            {
                Tile_MovingOutOfScreen(OldTile);
            }
            OldTile = CurrenTile;
            CurrenTile = AtPresentTile;
            if (TempSpTileCount < SpecialDesignTiles.Length - 1)
            {
                TempSpTileCount++;
            }
            else
            {
                TempSpTileCount = 0;
            }

            TempCountForInit++;
            print("Am Here Only Special Loop");
        }
        else
        {
            // With no special tiles, the count is cleared and the call retries, which reaches the
            // normal branch when SpecialTileInterval is above 0.
            TempCountForInit = 0;
            AlignTile();
        }
    }

    void Tile_MovingOutOfScreen(GameObject TileObj)
    {
        // Moves the tile far along x before hiding it; AlignTile sets its position again when it
        // is reused.
        TileObj.gameObject.transform.localPosition = new Vector3(1000, 0, 0);
        TileObj.gameObject.SetActive(false);
    }

    [HideInInspector]
    public int Count_TempTemp, Temp_NearMiss;

    /// <summary>
    /// Each near miss raises both the session total and the streak, then scores through
    /// Check_Combo; in career and daily modes the total is checked against the mission's overtake
    /// target.
    /// </summary>
    public void Add_NearMiss()
    {
        Count_NearMiss++;
        Temp_NearMiss++;
        Check_Combo();

        if (Selected_GameMode == (int)GameModes.CareerMode || Selected_GameMode == (int)GameModes.DailyMissions)
        {
            LevelManager.myScript.LevelObjs[LevelManager.myScript.Selected_Mission - 1].GetComponent<Level_Info>().Check_MissionStatus_OverTake(Count_NearMiss);
        }
    }

    /// <summary>
    /// From the second near miss in a streak, each one is a combo: the bar restarts and the score
    /// gains 100 times the streak length. Example: the third near miss before the bar empties adds
    /// 300. The streak resets only when DecreaseBar finishes.
    /// </summary>
    public void Check_Combo()
    {
        Count_TempTemp++;
        if (Temp_NearMiss >= 2)
        {
            Activate_Combo();
            Count_Combo++;
            if (Selected_GameMode == (int)GameModes.CareerMode || Selected_GameMode == (int)GameModes.DailyMissions)
            {
                LevelManager.myScript.LevelObjs[LevelManager.myScript.Selected_Mission - 1].GetComponent<Level_Info>().Check_MissionStatus_Combo(Count_Combo);
            }
            GameScore = GameScore + (myScript.Temp_NearMiss * 100);
            Count_TempTemp = 0;
        }
        else
        {
            // A single near miss adds 100 times Count_TempTemp, which is 1: the counter is cleared
            // after every near miss, so a near miss after a combo adds 100 again.
            GameScore = GameScore + (myScript.Count_TempTemp * 100);
            Count_TempTemp = 0;
        }
    }


    /// <summary>
    /// The panel holds the bar image whose fill shows how much combo time is left.
    /// </summary>
    public GameObject Combo_Panel, Combo_Bar;
    public Text Text_Combo;

    /// <summary>
    /// Cancelling pending DecreaseBar calls before restarting keeps two drain loops from running at
    /// once.
    /// </summary>
    public void Activate_Combo()
    {
        Combo_Panel.gameObject.SetActive(true);
        Text_Combo.text = "COMBO X" + Temp_NearMiss;
        TempBarValue = 1;
        CancelInvoke("DecreaseBar");
        DecreaseBar();
    }

    float TempBarValue;
    /// <summary>
    /// Lowers the fill by 0.001 per step, with steps scheduled 0.01 s apart, so a full bar needs
    /// about 1000 steps; each step waits at least one frame, so low frame rates make it last
    /// longer. When the fill reaches 0 or the bike stops moving, the streak and panel are cleared.
    /// </summary>
    public void DecreaseBar()
    {
        Combo_Bar.GetComponent<Image>().fillAmount = TempBarValue;
        if (TempBarValue > 0 && (BikeManager.myScript.CurrentBikeState == BikeManager.Bikestate.BikeMoving))
        {
            TempBarValue -= 0.001f;
            Invoke("DecreaseBar", 0.01f);
        }
        else
        {
            TempBarValue = 0;
            Temp_NearMiss = 0;
            Combo_Panel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// A timeScale of 0 stops scaled time, so pending Invokes such as the score gate and the combo
    /// drain wait until Pause_Out sets it back to 1.
    /// </summary>
    public void Call_PauseIn()
    {
        CurrentGameState = GameState.Pause;
        Time.timeScale = 0;
        Panel_Pause.gameObject.SetActive(true);
    }

    public void Pause_Out()
    {
        Time.timeScale = 1;
        CurrentGameState = GameState.GamePlay;
        Panel_Pause.gameObject.SetActive(false);
        // Applies the control setup again when play resumes.
        BikeControls.myScript.CheckControls();
    }

    /// <summary>
    /// PauseCtrls sits inside the pause menu: leaving it goes back to Pause, not GamePlay, and
    /// neither call changes timeScale.
    /// </summary>
    public void Call_PauseCtrlsIn()
    {
        CurrentGameState = GameState.PauseCtrls;
    }

    public void Call_PauseCtrlsOut()
    {
        CurrentGameState = GameState.Pause;
    }

    /// <summary>
    /// Each scene change sets timeScale to 1 first, since a paused 0 would carry into the next
    /// scene. It then goes through the Loading scene, with the target name stored in
    /// LoadingManager.SceneName.
    /// </summary>
    public void Call_Retry()
    {
        Time.timeScale = 1;
        // Retry reloads the current scene by name.
        LoadingManager.SceneName = Application.loadedLevelName;
        Application.LoadLevel("Loading");
    }

    public void Call_Home()
    {
        Time.timeScale = 1;
        LoadingManager.SceneName = "Menu_MR";
        Application.LoadLevel("Loading");
    }

    public void DummyHome()
    {
        Time.timeScale = 1;
        LoadingManager.SceneName = "MissionSelect";
        Application.LoadLevel("Loading");
    }
    /// <summary>
    /// Both mission modes return to the menu scene and differ only in the flag for coming from
    /// career mode; other modes do nothing here.
    /// </summary>
    public void Call_Next()
    {
        if (Selected_GameMode == (int)GameModes.CareerMode)
        {
            MyGamePrefs.Is_CameFromMC = true;

            LoadingManager.SceneName = "Menu_MR";
            Application.LoadLevel("Loading");
        }
        else if (Selected_GameMode == (int)GameModes.DailyMissions)
        {
            MyGamePrefs.Is_CameFromMC = false;

            LoadingManager.SceneName = "Menu_MR";
            Application.LoadLevel("Loading");
        }
    }

    public void Moregamesbtn()
    {
        GameConfigs2015.moreGames();
    }

    public void WatchVideoBtn()
    {
        Debug.Log("Watch Video LevelComplete .. jdoe");
        // Stores the option string, then asks the ad script to show a rewarded video.
        MenuManager.videooption = "video500";
        GoogleMobileAdsDemoScript.mee.ShowRewardBasedVideo();
    }
    public void sharenormal()
    {
        FBMainMenu.Instance.RequestToFBShare();
    }
    public void ShareClick()
    {
        Debug.Log("Share LevelComplete .. jdoe");
        FBMainMenu.Instance.RequestToFBShare();
        // The share reward is added when the share is requested, then the popup is hidden by
        // scaling it to zero.
        PlayerPrefs.SetInt(MyGamePrefs.Total_Coins, PlayerPrefs.GetInt(MyGamePrefs.Total_Coins) + GameConfigs2015.Share_Coins);
        iTween.ScaleTo(sharePopUp.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
    }

    public void RateClick()
    {
        Debug.Log("Rate LevelComplete .. jdoe");


        Application.OpenURL("https://play.google.com/store/apps/details?id=com.veldanix.motorcyclerider");

        // Adds the rate reward, hides the popup and stores the flag as the string true, which
        // stops CheckShare from opening the rate popup again.
        PlayerPrefs.SetInt(MyGamePrefs.Total_Coins, PlayerPrefs.GetInt(MyGamePrefs.Total_Coins) + GameConfigs2015.Rate_Coins);
        iTween.ScaleTo(ratePopUp.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
        PlayerPrefs.SetString(MyGamePrefs.ratedone, "true");
    }
    /// <summary>
    /// Close buttons only scale the popup to zero; no reward is given and no flag changes.
    /// </summary>
    public void ShareCloseClick()
    {
        Debug.Log("Share Close .. jdoe");
        iTween.ScaleTo(sharePopUp.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
    }

    public void RateCloseClick()
    {
        Debug.Log("Rate Close .. jdoe");
        iTween.ScaleTo(ratePopUp.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
    }

    /// <summary>
    /// Stops the bike, which also ends scoring in Update, and shows the result panel with
    /// completion buttons. It swaps gameplay music for the completion sound, runs the share and
    /// rate check, then schedules the ad page after gameConfigs.LcAdDelay seconds.
    /// </summary>
    public void LevelComplete_In()
    {
        PlayAreaManager.myScript.PlayArea_Out();
        
        BikeManager.myScript.CurrentBikeState = BikeManager.Bikestate.BikeStopped;
        Tween_LC.myScript.LC_In();
        Tween_LC.myScript.LCBtn_In();
        ScoreManager.myScript.Load_Values();
        BtnPanel_LC.gameObject.SetActive(true);
        Text_MissionState.text = "Mission Completed";

        if (SoundsManager.myScript != null)
        {
            ValueTo.VolumeTo(SoundsManager.myScript.Sound_PlayBg, 0, 1, 0, iTween.EaseType.linear);

            SoundsManager.myScript.Sound_LC.GetComponent<AudioSource>().Play();
            ValueTo.VolumeTo(SoundsManager.myScript.Sound_LC, 1, 1, 0, iTween.EaseType.linear);
        }
        CheckShare();
        Invoke("lcaddelay", gameConfigs.LcAdDelay);
    }

    public void CheckShare()
    {
        // Counts finished sessions, on both completion and failure, and compares the new count
        // with the configured share and rate lists. Example: if the count becomes 5 and 5 is in
        // ShareLevels_ex, the share popup opens after 1 s. The rate popup also needs the stored
        // flag to be false, and a repeated list entry schedules the same popup more than once.
        PlayerPrefs.SetInt(MyGamePrefs.lvlnumber, PlayerPrefs.GetInt(MyGamePrefs.lvlnumber) + 1);
        LevelNumber = PlayerPrefs.GetInt(MyGamePrefs.lvlnumber);

        for (int i = 0; i < GameConfigs2015.ShareLevels_ex.Count; i++)
        {
            print("ShareLevels : " + GameConfigs2015.ShareLevels_ex[i] + " Value : " + LevelNumber);

            if (GameConfigs2015.ShareLevels_ex[i] == LevelNumber)
            {
                Invoke("Shareopen", 1);
            }

        }

        for (int i = 0; i < GameConfigs2015.RateLevels_ex.Count; i++)
        {
            print("ShareLevels : " + GameConfigs2015.RateLevels_ex[i] + " Value : " + LevelNumber);

            if (GameConfigs2015.RateLevels_ex[i] == LevelNumber && PlayerPrefs.GetString(MyGamePrefs.ratedone) == "false")
            {
                Invoke("rateopen", 1);
            }

        }
    }

    int LevelNumber;
    /// <summary>
    /// Popups are shown by scaling from zero to one with an elastic ease, and their text comes from
    /// configuration.
    /// </summary>
    void Shareopen()
    {
        iTween.ScaleTo(sharePopUp.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
        Sharetext.text = GameConfigs2015.Share_text;
    }
    void rateopen()
    {
        iTween.ScaleTo(ratePopUp.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
        Ratetext.text = GameConfigs2015.Rate_text;
    }


    /// <summary>
    /// Runs the level-complete ad action and shows the button hidden in Start.
    /// </summary>
    void lcaddelay()
    {
        if (gameConfigs.mee)
        {
            gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page, 1);
        }
        AdsManager.Instance.RequestToGPlusButton(GPLUS_STATE.SHOW);

    }

    /// <summary>
    /// Failure version of LevelComplete_In: CheckShare runs first, the state becomes LevelFail, the
    /// failure buttons and sound are used, and the ad waits gameConfigs.LfAdDelay seconds.
    /// </summary>
    public void LevelFail_In()
    {
        print("lvlfail");
        CheckShare();
        CurrentGameState = GameState.LevelFail;
        Tween_LC.myScript.LC_In();
        Tween_LC.myScript.LFBtn_In();
        ScoreManager.myScript.Load_Values();
        Btn_Panel_LF.gameObject.SetActive(true);
        Text_MissionState.text = "Crashed";

        if (SoundsManager.myScript != null)
        {
            ValueTo.VolumeTo(SoundsManager.myScript.Sound_PlayBg, 0, 1, 0, iTween.EaseType.linear);

            SoundsManager.myScript.Sound_LF.GetComponent<AudioSource>().Play();
            ValueTo.VolumeTo(SoundsManager.myScript.Sound_LF, 1, 1, 0, iTween.EaseType.linear);
        }
        Invoke("lfaddelay", gameConfigs.LfAdDelay);
    }

    /// <summary>
    /// Uses the same LEVELCOMPLETE_page action as the completion path.
    /// </summary>
    void lfaddelay()
    {
        if (gameConfigs.mee)
        {
            gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page, 1);
        }
        AdsManager.Instance.RequestToGPlusButton(GPLUS_STATE.SHOW);

    }
}
