/*
 * Drives the ride scene (GamePlay) through the scene player and checks start-up, the game modes,
 * scoring, combos, mission targets, pause, crashes, the share and rate prompts, scene changes, the
 * FPS display and the pickup input. Ride puts the game-mode pref and a load ahead of a test's own
 * commands. Tests that need more prefs write them afterwards and load GamePlay again so the scene
 * starts with them. All commands run in order in one process, so each reading reflects every wait,
 * assignment and call before it.
 */
using System.Linq;
using Xunit;

/// <summary>
/// The ride scene (GamePlay), played through the scene player.
/// </summary>
public class RideTests
{
    /// <summary>
    /// The mode is written before the load so the scene reads it when it starts.
    /// </summary>
    static string[] Ride(int mode, params string[] commands)
    {
        return new[] { "PlayerPrefs.SetInt Selected_GameMode " + mode, "load GamePlay" }.Concat(commands).ToArray();
    }

    [Fact]
    public void StartingARide_CopiesTheStoredBikeAndStartsItAfterTheCountdown()
    {
        // Bike 2 is stored and no mode is set. At 0.05 s the countdown shows 3 and the bike is
        // stopped. After 3.5 s more it is moving, which is why BikeCurrentState gives two
        // readings, and the ride music plays at volume 1 while the menu music is at 0. The clone
        // takes the stored bike's name, the gloves at index 1 are on and those at index 0 are off.
        Player ride = new Player("PlayerPrefs.SetInt Selected_Bike 2", "load GamePlay", "wait 0.05",
            "Tween_Counting.Text_Count.text", "GameManager.PlayerBike_Clone.name", "BikeManager.Gloves[1].activeSelf", "BikeManager.Gloves[0].activeSelf",
            "GameManager.AI_Objects[2].activeSelf", "BikeManager.CurrentBikeState", "AdsManager.Instance.GPlusButton",
            "wait 3.5", "BikeManager.CurrentBikeState", "SoundsManager.Sound_PlayBg.AudioSource.isPlaying",
            "SoundsManager.Sound_PlayBg.AudioSource.volume", "SoundsManager.Sound_Menu.AudioSource.volume");

        Assert.Equal("3", ride.Value("Tween_Counting.Text_Count.text"));
        Assert.Equal("Bike2", ride.Value("GameManager.PlayerBike_Clone.name"));
        Assert.Equal("True", ride.Value("BikeManager.Gloves[1].activeSelf"));
        Assert.Equal("False", ride.Value("BikeManager.Gloves[0].activeSelf"));
        Assert.Equal("True", ride.Value("GameManager.AI_Objects[2].activeSelf"));
        Assert.Equal(new[] { "BikeStopped", "BikeMoving" }, ride.Values("BikeManager.CurrentBikeState"));
        // The sign-in button is hidden during the ride, and the INGAME ad page runs once; the ad
        // stub only logs this.
        Assert.Equal("HIDE", ride.Value("AdsManager.Instance.GPlusButton"));
        Assert.True(ride.Said("Ads: page INGAME x1 (no ad shown)"));
        Assert.Equal("True", ride.Value("SoundsManager.Sound_PlayBg.AudioSource.isPlaying"));
        Assert.Equal("1", ride.Value("SoundsManager.Sound_PlayBg.AudioSource.volume"));
        Assert.Equal("0", ride.Value("SoundsManager.Sound_Menu.AudioSource.volume"));
    }

    /// <summary>
    /// Each row gives a mode, a way type, a path and its value 2.5 s after the load. Mode 1's task
    /// is 500 points and mode 5's is 1000. The mode 3 clock ends at about 60 s, as the next test
    /// shows, and reads 58 after 2.5 s, so 57.5 is shown as 58 and not cut down to 57.
    /// </summary>
    [Theory]
    [InlineData(1, 0, "PlayAreaManager.Text_Task.text", "Score 500 points")]
    [InlineData(1, 2, "HR_GamePlayHandler._instance.wayMode", "1")]
    [InlineData(2, 2, "PlayAreaManager.Panel_OppSide.activeSelf", "True")]
    [InlineData(3, 0, "BikeManager.Text_Timer.text", "58")]
    [InlineData(4, 0, "PlayAreaManager.Panel_Task.activeSelf", "False")]
    [InlineData(5, 0, "GameManager.LevelObj_DailyMissions.activeSelf", "True")]
    [InlineData(5, 0, "PlayAreaManager.Text_Task.text", "Score 1000 points")]
    public void EachMode_SetsUpItsRide(int mode, int wayType, string path, string expected)
    {
        Player ride = new Player(Ride(mode, "MyGamePrefs.Sel_WayType = " + wayType, "wait 2.5", path));

        Assert.Equal(expected, ride.Value(path));
    }

    [Fact]
    public void TimeTrial_EndsTheRunWhenTheClockRunsOut()
    {
        // The reads fall on either side of the clock's end. At 59.5 s the state text still prints
        // null. At 60.5 s it reads Mission Completed and the timer reads 0.
        Player ride = new Player(Ride(3, "wait 59.5", "GameManager.Text_MissionState.text", "wait 1", "GameManager.Text_MissionState.text", "BikeManager.Text_Timer.text"));

        Assert.Equal(new[] { "null", "Mission Completed" }, ride.Values("GameManager.Text_MissionState.text"));
        Assert.Equal("0", ride.Value("BikeManager.Text_Timer.text"));
    }

    [Fact]
    public void Riding_ScoresOnTheScoreText()
    {
        Player ride = new Player(Ride(4, "wait 10", "GameManager.GameScore", "BikeControls.Text_Score.text"));

        // After 10 s of riding the score is above 100, and the HUD text prints the same number.
        Assert.True(int.Parse(ride.Value("GameManager.GameScore")) > 100);
        Assert.Equal(ride.Value("GameManager.GameScore"), ride.Value("BikeControls.Text_Score.text"));
    }

    /// <summary>
    /// Speed bands: 30 adds 1, 75 adds 2 and 120 adds 3, and a wheelie adds 1 more in each band.
    /// </summary>
    [Theory]
    [InlineData(30, false, 1)]
    [InlineData(30, true, 2)]
    [InlineData(75, false, 2)]
    [InlineData(75, true, 3)]
    [InlineData(120, false, 3)]
    [InlineData(120, true, 4)]
    public void ScoreTick_AddsBySpeedBandAndWheelie(int speed, bool wheelie, int added)
    {
        // Speed and wheelie are forced, scoring is allowed, and the score is read just before and
        // just after one Call_Score. The difference is what one tick adds.
        Player ride = new Player(Ride(4, "wait 0.05", "BikeManager.BikeCurrentSpeed = " + speed, "BikeControls.Is_WheelieUsing = " + wheelie,
            "GameManager.Is_ScoreCanAdd = true", "GameManager.GameScore", "GameManager.Call_Score", "GameManager.GameScore"));

        int[] scores = ride.Values("GameManager.GameScore").Select(int.Parse).ToArray();
        Assert.Equal(added, scores[1] - scores[0]);
    }

    [Fact]
    public void AlignTile_PlacesNormalTilesThenSpecialTilesThenTheSet()
    {
        string[] place = { "GameManager.AlignTile", "GameManager.CurrenTile.name" };
        string[] hidden = { "GameManager.DesignTiles[0].activeSelf", "GameManager.DesignTiles[0].transform.localPosition", "GameManager.DesignTiles[1].activeSelf" };
        // Commands: a wait, three place-and-name pairs, the three design-tile reads, six more
        // pairs, and then the last tile's position. So nine placements print nine names.
        Player ride = new Player(Ride(4, new[] { "wait 0.05" }.Concat(Enumerable.Repeat(place, 3).SelectMany(c => c)).Concat(hidden)
            .Concat(Enumerable.Repeat(place, 6).SelectMany(c => c)).Append("GameManager.CurrenTile.transform.localPosition").ToArray()));

        // After the third placement, design tile 0 is hidden and parked at x 1000, while design
        // tile 1 is shown.
        Assert.Equal("False", ride.Value("GameManager.DesignTiles[0].activeSelf"));
        Assert.Equal("(1000.00, 0.00, 0.00)", ride.Value("GameManager.DesignTiles[0].transform.localPosition"));
        Assert.Equal("True", ride.Value("GameManager.DesignTiles[1].activeSelf"));
        // The sequence is three normal tiles, two special tiles, set tiles 1, 2 and 4, and then
        // Tile1 again. The ninth tile sits at z 900.
        Assert.Equal(new[] { "Tile1", "Tile2", "Tile3", "SpecialTile1", "SpecialTile2", "SetTile1", "SetTile2", "SetTile4", "Tile1" }, ride.Values("GameManager.CurrenTile.name"));
        Assert.Equal("(0.00, 0.00, 900.00)", ride.Value("GameManager.CurrenTile.transform.localPosition"));
    }

    [Fact]
    public void NearMisses_AddAHundredAndCombosMore()
    {
        // Deltas of 100, 200 and 300 show each miss in a combo paying 100 more than the one
        // before. The combo text is read after two misses (X2), and the counters are read after
        // the third miss.
        Player ride = new Player(Ride(4, "wait 3.5", "GameManager.GameScore", "GameManager.Add_NearMiss", "GameManager.GameScore",
            "GameManager.Add_NearMiss", "GameManager.GameScore", "GameManager.Text_Combo.text", "GameManager.Combo_Panel.activeSelf",
            "GameManager.Add_NearMiss", "GameManager.GameScore", "GameManager.Count_NearMiss", "GameManager.Count_Combo"));

        int[] scores = ride.Values("GameManager.GameScore").Select(int.Parse).ToArray();
        Assert.Equal(new[] { 100, 200, 300 }, new[] { scores[1] - scores[0], scores[2] - scores[1], scores[3] - scores[2] });
        Assert.Equal("COMBO X2", ride.Value("GameManager.Text_Combo.text"));
        Assert.Equal("True", ride.Value("GameManager.Combo_Panel.activeSelf"));
        Assert.Equal("3", ride.Value("GameManager.Count_NearMiss"));
        Assert.Equal("2", ride.Value("GameManager.Count_Combo"));
    }

    /// <summary>
    /// A combo ends either when its bar runs out during a 17 s wait or when the bike is forced to
    /// stop.
    /// </summary>
    [Theory]
    [InlineData("wait 17")]
    [InlineData("BikeManager.CurrentBikeState = BikeStopped")]
    public void Combo_EndsWhenTheBarEmptiesOrTheBikeStops(string ending)
    {
        // Two misses start a combo, and 0.5 s later the bar is between 0.9 and 0.99, so it drains
        // slowly from full. After either ending the panel is hidden. Once the bike moves again,
        // one miss pays only the plain 100.
        Player ride = new Player(Ride(4, "wait 3.5", "GameManager.Add_NearMiss", "GameManager.Add_NearMiss", "wait 0.5", "GameManager.Combo_Bar.Image.fillAmount",
            ending, "wait 0.1", "GameManager.Combo_Panel.activeSelf", "BikeManager.CurrentBikeState = BikeMoving",
            "GameManager.GameScore", "GameManager.Add_NearMiss", "GameManager.GameScore"));

        Assert.InRange(float.Parse(ride.Value("GameManager.Combo_Bar.Image.fillAmount")), 0.9f, 0.99f);
        Assert.Equal("False", ride.Value("GameManager.Combo_Panel.activeSelf"));
        int[] scores = ride.Values("GameManager.GameScore").Select(int.Parse).ToArray();
        Assert.Equal(100, scores[1] - scores[0]);
    }

    /// <summary>
    /// Each row gives a mode, the selected mission, a number of near misses, the state text and the
    /// unlock count, starting from 2 unlocked. Mission 2 needs 5 misses and mission 3 needs 3. A
    /// completed mission sets the count to its number plus one (2 gives 3, 3 gives 4). Mode 5
    /// completes but leaves the count at 2.
    /// </summary>
    [Theory]
    [InlineData(1, 2, 4, "null", "2")]
    [InlineData(1, 2, 5, "Mission Completed", "3")]
    [InlineData(1, 3, 3, "Mission Completed", "4")]
    [InlineData(5, 2, 4, "Mission Completed", "2")]
    public void MissionTargets_EndTheRunAndOpenTheNextCareerMission(int mode, int mission, int nearMisses, string state, string unlocked)
    {
        // The prefs are written after Ride's load, so GamePlay is loaded again to start with them.
        Player ride = new Player(Ride(mode, new[] { "PlayerPrefs.SetInt Unlkd_Missions 2", "PlayerPrefs.SetInt Selected_MissionNo " + mission, "load GamePlay", "wait 3.5" }
            .Concat(Enumerable.Repeat("GameManager.Add_NearMiss", nearMisses))
            .Concat(new[] { "GameManager.Text_MissionState.text", "PlayerPrefs.GetInt Unlkd_Missions" }).ToArray()));

        Assert.Equal(state, ride.Value("GameManager.Text_MissionState.text"));
        Assert.Equal(unlocked, ride.Value("PlayerPrefs.GetInt Unlkd_Missions"));
    }

    [Fact]
    public void Pause_FreezesTimeAndResumesWithTheStoredControls()
    {
        // Time scale 0 keeps the score equal across the 1 s wait. The controls sub-screen moves
        // the state to PauseCtrls and then back to Pause. Controls 1 is stored before Pause_Out,
        // so the ride resumes at time scale 1 with the tilt panel on and the button panel off.
        Player ride = new Player(Ride(4, "wait 3.5", "GameManager.Call_PauseIn", "wait 0.05", "Time.timeScale", "GameManager.Panel_Pause.activeSelf",
            "GameManager.GameScore", "wait 1", "GameManager.GameScore", "GameManager.Call_PauseCtrlsIn", "GameManager.CurrentGameState",
            "GameManager.Call_PauseCtrlsOut", "GameManager.CurrentGameState", "PlayerPrefs.SetInt Selected_Controls 1", "GameManager.Pause_Out",
            "Time.timeScale", "GameManager.Panel_Pause.activeSelf", "GameManager.CurrentGameState", "BikeControls.Panel_TiltCtrls.activeSelf", "BikeControls.Panel_BtnCtrls.activeSelf"));

        Assert.Equal(new[] { "0", "1" }, ride.Values("Time.timeScale"));
        Assert.Equal(new[] { "True", "False" }, ride.Values("GameManager.Panel_Pause.activeSelf"));
        Assert.Single(ride.Values("GameManager.GameScore").Distinct());
        Assert.Equal(new[] { "PauseCtrls", "Pause", "GamePlay" }, ride.Values("GameManager.CurrentGameState"));
        Assert.Equal("True", ride.Value("BikeControls.Panel_TiltCtrls.activeSelf"));
        Assert.Equal("False", ride.Value("BikeControls.Panel_BtnCtrls.activeSelf"));
    }

    [Fact]
    public void ResetPlayer_CopiesTheBikeInAtThePosition()
    {
        // The position is one comma-separated argument. The new clone sits at z 50, is named Bike1
        // and starts stopped.
        Player ride = new Player(Ride(4, "wait 3.5", "GameManager.ResetPlayer 0,0,50", "GameManager.PlayerBike_Clone.transform.localPosition",
            "GameManager.PlayerBike_Clone.name", "BikeManager.CurrentBikeState"));

        Assert.Equal("(0.00, 0.00, 50.00)", ride.Value("GameManager.PlayerBike_Clone.transform.localPosition"));
        Assert.Equal("Bike1", ride.Value("GameManager.PlayerBike_Clone.name"));
        Assert.Equal("BikeStopped", ride.Value("BikeManager.CurrentBikeState"));
    }

    [Fact]
    public void CareerScoreTarget_CompletesTheLevel()
    {
        // Mission 1 has a 500-point target and 15 s of riding reaches it. The score then stays
        // equal across the last 1 s wait and is copied to the result text and to MissionHS1. The
        // unlock count becomes 2. The result canvas is at full scale while the play area is at
        // zero. The sign-in button shows and the LEVELCOMPLETE ad page runs once.
        Player ride = new Player(Ride(1, "PlayerPrefs.SetInt Selected_MissionNo 1", "load GamePlay", "wait 15", "GameManager.Text_MissionState.text",
            "BikeManager.CurrentBikeState", "GameManager.GameScore", "ScoreManager.Text_Score.text", "PlayerPrefs.GetInt MissionHS1",
            "PlayerPrefs.GetInt Unlkd_Missions", "GameManager.Canvas_LC.transform.localScale", "GameManager.BtnPanel_LC.activeSelf",
            "PlayAreaManager.Panel_PlayArea.transform.localScale", "SoundsManager.Sound_LC.AudioSource.isPlaying",
            "AdsManager.Instance.GPlusButton", "wait 1", "GameManager.GameScore"));

        Assert.Equal("Mission Completed", ride.Value("GameManager.Text_MissionState.text"));
        Assert.Equal("BikeStopped", ride.Value("BikeManager.CurrentBikeState"));
        Assert.Single(ride.Values("GameManager.GameScore").Distinct());
        Assert.True(int.Parse(ride.Value("GameManager.GameScore")) >= 500);
        Assert.Equal(ride.Value("GameManager.GameScore"), ride.Value("ScoreManager.Text_Score.text"));
        Assert.Equal(ride.Value("GameManager.GameScore"), ride.Value("PlayerPrefs.GetInt MissionHS1"));
        Assert.Equal("2", ride.Value("PlayerPrefs.GetInt Unlkd_Missions"));
        Assert.Equal("(1.00, 1.00, 1.00)", ride.Value("GameManager.Canvas_LC.transform.localScale"));
        Assert.Equal("True", ride.Value("GameManager.BtnPanel_LC.activeSelf"));
        Assert.Equal("(0.00, 0.00, 1.00)", ride.Value("PlayAreaManager.Panel_PlayArea.transform.localScale"));
        Assert.Equal("True", ride.Value("SoundsManager.Sound_LC.AudioSource.isPlaying"));
        Assert.Equal("SHOW", ride.Value("AdsManager.Instance.GPlusButton"));
        Assert.True(ride.Said("Ads: page LEVELCOMPLETE x1 (no ad shown)"));
    }

    [Fact]
    public void LevelComplete_KeepsTheHighScoreOnlyWhenHigher()
    {
        // A stored 5000 against a forced 4000 must stay at 5000, so the high score is written only
        // when it is beaten.
        Player ride = new Player(Ride(1, "PlayerPrefs.SetInt MissionHS1 5000", "load GamePlay", "wait 0.05", "GameManager.GameScore = 4000",
            "GameManager.LevelComplete_In", "PlayerPrefs.GetInt MissionHS1"));

        Assert.Equal("5000", ride.Value("PlayerPrefs.GetInt MissionHS1"));
    }

    [Fact]
    public void MeetingTraffic_CrashesAndFailsTheLevel()
    {
        // A crash after the countdown sets speed to 0, shows Crashed and freezes the score, which
        // the result text copies. The failure buttons, canvas and sound are on, lvlnumber reads 1,
        // and the sign-in button goes from hidden to shown over the 1.1 s wait.
        Player ride = new Player(Ride(4, "wait 4", "BikeManager.Bike_Crash", "BikeManager.CurrentBikeState", "BikeManager.BikeCurrentSpeed",
            "GameManager.Text_MissionState.text", "GameManager.GameScore", "GameManager.Btn_Panel_LF.activeSelf", "GameManager.Canvas_LC.activeSelf",
            "SoundsManager.Sound_LF.AudioSource.isPlaying", "PlayerPrefs.GetInt lvlnumber", "AdsManager.Instance.GPlusButton",
            "wait 1.1", "GameManager.GameScore", "ScoreManager.Text_Score.text", "AdsManager.Instance.GPlusButton"));

        Assert.Equal("BikeCrashed", ride.Value("BikeManager.CurrentBikeState"));
        Assert.Equal("0", ride.Value("BikeManager.BikeCurrentSpeed"));
        Assert.Equal("Crashed", ride.Value("GameManager.Text_MissionState.text"));
        Assert.Single(ride.Values("GameManager.GameScore").Distinct());
        Assert.Equal(ride.Value("GameManager.GameScore"), ride.Value("ScoreManager.Text_Score.text"));
        Assert.Equal("True", ride.Value("GameManager.Btn_Panel_LF.activeSelf"));
        Assert.Equal("True", ride.Value("GameManager.Canvas_LC.activeSelf"));
        Assert.Equal("True", ride.Value("SoundsManager.Sound_LF.AudioSource.isPlaying"));
        Assert.Equal("1", ride.Value("PlayerPrefs.GetInt lvlnumber"));
        Assert.Equal(new[] { "HIDE", "SHOW" }, ride.Values("AdsManager.Instance.GPlusButton"));
    }

    [Fact]
    public void SharePrompt_OpensAtItsRunCountAndSharingPays()
    {
        // With lvlnumber 1, CheckShare shows the share prompt at full scale and leaves the rate
        // prompt at zero. ShareClick logs a request, closes the prompt within 1.2 s and pays 100
        // coins.
        Player ride = new Player(Ride(4, "PlayerPrefs.SetInt lvlnumber 1", "load GamePlay", "wait 0.05", "GameManager.CheckShare", "wait 2.2",
            "GameManager.sharePopUp.transform.localScale", "GameManager.ratePopUp.transform.localScale", "GameManager.Sharetext.text",
            "GameManager.ShareClick", "wait 1.2", "GameManager.sharePopUp.transform.localScale", "PlayerPrefs.GetInt Total_Coins", "GameManager.sharenormal"));

        Assert.Equal(new[] { "(1.00, 1.00, 1.00)", "(0.00, 0.00, 1.00)" }, ride.Values("GameManager.sharePopUp.transform.localScale"));
        Assert.Equal("(0.00, 0.00, 1.00)", ride.Value("GameManager.ratePopUp.transform.localScale"));
        Assert.Equal("Share the ride with your friends!", ride.Value("GameManager.Sharetext.text"));
        Assert.Equal("100", ride.Value("PlayerPrefs.GetInt Total_Coins"));
        Assert.True(ride.Said("Share: requested (nothing posted)"));
    }

    /// <summary>
    /// Each row gives lvlnumber, the stored ratedone string and the rate prompt's scale. The prompt
    /// opens at 2 unless ratedone is "true", and it does not open at 3.
    /// </summary>
    [Theory]
    [InlineData(2, "false", "(1.00, 1.00, 1.00)")]
    [InlineData(2, "true", "(0.00, 0.00, 1.00)")]
    [InlineData(3, "false", "(0.00, 0.00, 1.00)")]
    public void RatePrompt_OpensAtItsRunCountUntilRated(int runs, string rated, string scale)
    {
        Player ride = new Player(Ride(4, "PlayerPrefs.SetInt lvlnumber " + runs, "PlayerPrefs.SetString ratedone " + rated, "load GamePlay", "wait 0.05",
            "GameManager.CheckShare", "wait 2.2", "GameManager.ratePopUp.transform.localScale"));

        Assert.Equal(scale, ride.Value("GameManager.ratePopUp.transform.localScale"));
    }

    [Fact]
    public void RateAndCloseButtons_RateOnceAndClose()
    {
        // RateClick opens the store page, stores ratedone as "true" and leaves 200 coins.
        // ShareCloseClick then shrinks the prompt to zero.
        Player ride = new Player(Ride(4, "PlayerPrefs.SetInt lvlnumber 2", "load GamePlay", "wait 0.05", "GameManager.CheckShare", "wait 2.2",
            "GameManager.RateClick", "GameManager.ShareCloseClick", "wait 1.2", "GameManager.ratePopUp.transform.localScale",
            "PlayerPrefs.GetInt Total_Coins", "PlayerPrefs.GetString ratedone"));

        Assert.True(ride.Said("OpenURL https://play.google.com/store/apps/details?id=com.veldanix.motorcyclerider"));
        Assert.Equal("(0.00, 0.00, 1.00)", ride.Value("GameManager.ratePopUp.transform.localScale"));
        Assert.Equal("200", ride.Value("PlayerPrefs.GetInt Total_Coins"));
        Assert.Equal("true", ride.Value("PlayerPrefs.GetString ratedone"));
    }

    [Fact]
    public void MoreGamesAndVideo_AskTheServicesAndRewardNothing()
    {
        // Both buttons only log a service call, so the coins stay at 0 and videooption reads
        // video500.
        Player ride = new Player(Ride(4, "wait 0.05", "GameManager.Moregamesbtn", "GameManager.WatchVideoBtn", "MenuManager.videooption", "PlayerPrefs.GetInt Total_Coins"));

        Assert.True(ride.Said("More games: publisher page requested"));
        Assert.True(ride.Said("Ads: no rewarded video to show"));
        Assert.Equal("video500", ride.Value("MenuManager.videooption"));
        Assert.Equal("0", ride.Value("PlayerPrefs.GetInt Total_Coins"));
    }

    /// <summary>
    /// Each row gives a mode, a first screen, a button, the scene that should be loaded 0.1 s later
    /// and the Is_CameFromMC flag. Time scale must read 1 even when leaving pause. Only Next after
    /// a mode 1 level complete sets the flag.
    /// </summary>
    [Theory]
    [InlineData(4, "GameManager.Call_PauseIn", "GameManager.Call_Retry", "GamePlay", "False")]
    [InlineData(4, "GameManager.Call_PauseIn", "GameManager.Call_Home", "Menu_MR", "False")]
    [InlineData(4, "GameManager.Call_PauseIn", "GameManager.DummyHome", "Loading", "False")]
    [InlineData(1, "GameManager.LevelComplete_In", "GameManager.Call_Next", "Menu_MR", "True")]
    [InlineData(5, "GameManager.LevelComplete_In", "GameManager.Call_Next", "Menu_MR", "False")]
    public void SceneChanges_GoThroughLoadingWithTimeRunning(int mode, string screen, string button, string scene, string cameFromMissions)
    {
        Player ride = new Player(Ride(mode, "wait 0.05", screen, button, "wait 0.1", "Application.loadedLevelName", "Time.timeScale", "MyGamePrefs.Is_CameFromMC"));

        Assert.Equal(scene, ride.Value("Application.loadedLevelName"));
        Assert.Equal("1", ride.Value("Time.timeScale"));
        Assert.Equal(cameFromMissions, ride.Value("MyGamePrefs.Is_CameFromMC"));
        // The unknown MissionSelect scene is logged exactly in the DummyHome row, which stays on
        // Loading.
        Assert.Equal(scene == "Loading", ride.Said("unknown scene: MissionSelect"));
    }

    /// <summary>
    /// The rates fit a frame length of 1/60 s for a plain wait and of the second number otherwise
    /// (1 / 0.05 = 20, 1 / 0.2 = 5). They are shown in green, yellow and red.
    /// </summary>
    [Theory]
    [InlineData("wait 1", "60.00 FPS", "RGBA(0.000, 1.000, 0.000, 1.000)")]
    [InlineData("wait 1 0.05", "20.00 FPS", "RGBA(1.000, 0.920, 0.016, 1.000)")]
    [InlineData("wait 1 0.2", "5.00 FPS", "RGBA(1.000, 0.000, 0.000, 1.000)")]
    public void FpsDisplay_ShowsTheRateInItsColour(string frames, string text, string color)
    {
        Player ride = new Player(Ride(4, frames, "HUDFPS.GUIText.text", "HUDFPS.GUIText.material.color"));

        Assert.Equal(text, ride.Value("HUDFPS.GUIText.text"));
        Assert.Equal(color, ride.Value("HUDFPS.GUIText.material.color"));
    }

    [Fact]
    public void PickupValue_SetsTheRateTheBikeGathersSpeedAt()
    {
        // The field first shows its placeholder. Entering 12 and zeroing the speed gives about 12
        // after 1 s, so the speed climbs by the value each second. Entering "fast" logs the error
        // and leaves mf_pickupValue at 12.
        Player ride = new Player(Ride(4, "wait 3.5", "InputFromUser.mainInputField.text", "InputFromUser.mainInputField.text = 12", "InputFromUser.EnterInput",
            "BikeManager.BikeCurrentSpeed = 0", "wait 1", "BikeManager.BikeCurrentSpeed", "InputFromUser.mainInputField.text = fast", "InputFromUser.EnterInput",
            "BikeManager.mf_pickupValue"));

        Assert.Equal("Enter pickup Value...", ride.Values("InputFromUser.mainInputField.text")[0]);
        Assert.InRange(float.Parse(ride.Value("BikeManager.BikeCurrentSpeed")), 11.9f, 12.1f);
        Assert.True(ride.Said("This is an error"));
        Assert.Equal("12", ride.Value("BikeManager.mf_pickupValue"));
    }
}
