/*
 * Drives the menu scene (Menu_MR) through the scene player and checks the mission buttons, the
 * unlock default and the out and in tweens of the pack, store and theme screens. Each test sends
 * one list of commands: PlayerPrefs writes, a scene load, waits in seconds, and reads or calls by
 * path. It then compares what was printed. Values keeps every reading of a path in command order,
 * so a two-item expectation gives the reading after the first action and then the one after the
 * second.
 */
using System.Linq;
using Xunit;

/// <summary>
/// The menu scene (Menu_MR), played through the scene player.
/// </summary>
public class MenuTests
{
    /// <summary>
    /// Lets 0.05 s pass after the load so the scene has started before the commands run. Tests that
    /// must write PlayerPrefs build their own list, because the prefs have to be stored before the
    /// load.
    /// </summary>
    static Player Menu(params string[] commands)
    {
        return new Player(new[] { "load Menu_MR", "wait 0.05" }.Concat(commands).ToArray());
    }

    [Fact]
    public void MissionButtons_LockAboveTheUnlockedAndHighlightTheSelected()
    {
        // Indexes start at zero, so LevelDetails[1] is mission 2, the last one unlocked, and
        // LevelDetails[2] is mission 3, the first one locked. Mission 2 also holds the stored 450
        // high score and is the selected mission.
        Player menu = new Player("PlayerPrefs.SetInt Unlkd_Missions 2", "PlayerPrefs.SetInt MissionHS2 450", "PlayerPrefs.SetInt Selected_MissionNo 2",
            "load Menu_MR", "wait 1.1", "LevelDetails[1].Lock.activeSelf", "LevelDetails[1].Button.enabled", "LevelDetails[1].Text_HighScore.text",
            "LevelDetails[2].Lock.activeSelf", "LevelDetails[2].Alpha.activeSelf", "LevelDetails[2].Button.enabled",
            "LevelDetails[0].Text_MissionTtl.color", "LevelDetails[1].Text_MissionTtl.color");

        Assert.Equal(new[] { "False", "True" }, menu.Values("LevelDetails[1].Lock.activeSelf").Concat(menu.Values("LevelDetails[2].Lock.activeSelf")));
        Assert.Equal("True", menu.Value("LevelDetails[2].Alpha.activeSelf"));
        Assert.Equal(new[] { "True", "False" }, menu.Values("LevelDetails[1].Button.enabled").Concat(menu.Values("LevelDetails[2].Button.enabled")));
        // The doubled backslash makes the expected text a literal backslash followed by n, not a
        // line break.
        Assert.Equal("High Score\\n450", menu.Value("LevelDetails[1].Text_HighScore.text"));
        Assert.Equal("RGBA(1.000, 1.000, 1.000, 1.000)", menu.Value("LevelDetails[0].Text_MissionTtl.color"));
        // The selected mission's title uses Unity's Color.yellow (1, 0.92, 0.016). The other
        // titles stay white.
        Assert.Equal("RGBA(1.000, 0.920, 0.016, 1.000)", menu.Value("LevelDetails[1].Text_MissionTtl.color"));
    }

    [Fact]
    public void FirstMenu_OpensOnlyTheFirstMission()
    {
        // With nothing stored, only the first mission is open and the unlock count reads 1.
        Player menu = Menu("LevelDetails[0].Lock.activeSelf", "LevelDetails[1].Lock.activeSelf", "PlayerPrefs.GetInt Unlkd_Missions");

        Assert.Equal("False", menu.Value("LevelDetails[0].Lock.activeSelf"));
        Assert.Equal("True", menu.Value("LevelDetails[1].Lock.activeSelf"));
        Assert.Equal("1", menu.Value("PlayerPrefs.GetInt Unlkd_Missions"));
    }

    [Fact]
    public void CoinPacks_AnimateAndAnswerUnpaid()
    {
        // Packs_Out and 1.1 s give the hidden state, then Packs_In and 1.6 s give the shown one.
        // Both purchase buttons run without payment, so the coin total must stay 0.
        Player menu = Menu("Tween_Packs.Packs_Out", "wait 1.1", "Tween_Packs.Pack5.transform.localScale", "Tween_Packs.BG.Image.color",
            "Tween_Packs.Btn_Back.transform.localPosition", "Tween_Packs.Packs_In", "wait 1.6", "Tween_Packs.Pack5.transform.localScale",
            "Tween_Packs.BG.Image.color", "Tween_Packs.Btn_Back.transform.localPosition", "Tween_Packs.pack1", "Tween_Packs.pack5", "PlayerPrefs.GetInt Total_Coins");

        Assert.Equal(new[] { "(0.00, 0.00, 1.00)", "(0.80, 0.80, 1.00)" }, menu.Values("Tween_Packs.Pack5.transform.localScale"));
        Assert.Equal(new[] { "RGBA(1.000, 1.000, 1.000, 0.000)", "RGBA(1.000, 1.000, 1.000, 1.000)" }, menu.Values("Tween_Packs.BG.Image.color"));
        // The back button waits off screen at x -1500 and comes to rest at x -475.
        Assert.Equal(new[] { "(-1500.00, 0.00, 0.00)", "(-475.00, 0.00, 0.00)" }, menu.Values("Tween_Packs.Btn_Back.transform.localPosition"));
        Assert.True(menu.Said("Purchase coins_pack1: unpaid, nothing bought"));
        Assert.True(menu.Said("Purchase coins_pack5: unpaid, nothing bought"));
        Assert.Equal("0", menu.Value("PlayerPrefs.GetInt Total_Coins"));
    }

    [Fact]
    public void SecondPackScreen_MovesItsBackgroundsAndTopBar()
    {
        // The same out-then-in sequence as above: the extra background grows from zero to full
        // size and the top bar slides from x -1500 to 0. Alpha is read once, after the in tween,
        // and is expected to be 0.975, not 1.
        Player menu = Menu("Tween_Packs1.Packs_Out", "wait 1.1", "Tween_Packs1.ExtraBG.transform.localScale", "Tween_Packs1.TopBar.transform.localPosition",
            "Tween_Packs1.Packs_In", "wait 1.6", "Tween_Packs1.ExtraBG.transform.localScale", "Tween_Packs1.TopBar.transform.localPosition", "Tween_Packs1.BG.Image.color");

        Assert.Equal(new[] { "(0.00, 0.00, 1.00)", "(1.00, 1.00, 1.00)" }, menu.Values("Tween_Packs1.ExtraBG.transform.localScale"));
        Assert.Equal(new[] { "(-1500.00, 0.00, 0.00)", "(0.00, 0.00, 0.00)" }, menu.Values("Tween_Packs1.TopBar.transform.localPosition"));
        Assert.Equal("RGBA(1.000, 1.000, 1.000, 0.975)", menu.Value("Tween_Packs1.BG.Image.color"));
    }

    [Fact]
    public void Store_AnimatesAndAnswersUnpaid()
    {
        // The store panel shrinks to zero and grows back. Each unlock button only logs an unpaid
        // purchase.
        Player menu = Menu("Tween_Store.Store_Out", "wait 1.1", "Tween_Store.Panel_BikesNlevels.transform.localScale", "Tween_Store.Store_In", "wait 1.5",
            "Tween_Store.Panel_BikesNlevels.transform.localScale", "Tween_Store.unlockalllevels", "Tween_Store.unlockallbikes", "Tween_Store.unlockalllevelsandbikes");

        Assert.Equal(new[] { "(0.00, 0.00, 1.00)", "(1.00, 1.00, 1.00)" }, menu.Values("Tween_Store.Panel_BikesNlevels.transform.localScale"));
        Assert.True(menu.Said("Purchase unlock_levels: unpaid, nothing bought"));
        Assert.True(menu.Said("Purchase unlock_bikes: unpaid, nothing bought"));
        Assert.True(menu.Said("Purchase unlock_levels_bikes: unpaid, nothing bought"));
    }

    [Fact]
    public void Themes_AnimateInAndOut()
    {
        // Here the in tween runs first, so the first readings are the shown state: title at y 1.1,
        // day button at x -115, and a half-transparent mission background. Both tweened values
        // return to zero after Themes_Out.
        Player menu = Menu("Tween_Themes.Themes_In", "wait 2", "Tween_Themes.Ttl.transform.localScale", "Tween_Themes.Btn_Day.transform.localPosition",
            "Tween_Themes.BG_MissionSel.Image.color", "Tween_Themes.Themes_Out", "wait 1.1", "Tween_Themes.Ttl.transform.localScale", "Tween_Themes.Btn_Day.transform.localPosition");

        Assert.Equal(new[] { "(1.00, 1.10, 1.00)", "(0.00, 0.00, 1.00)" }, menu.Values("Tween_Themes.Ttl.transform.localScale"));
        Assert.Equal(new[] { "(-115.00, 0.00, 0.00)", "(0.00, 0.00, 0.00)" }, menu.Values("Tween_Themes.Btn_Day.transform.localPosition"));
        Assert.Equal("RGBA(1.000, 1.000, 1.000, 0.500)", menu.Value("Tween_Themes.BG_MissionSel.Image.color"));
    }
}
