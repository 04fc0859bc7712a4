// The game's scenes as the scene player builds them, one method a scene: the objects and wiring the
// scripts read, in the scene's start states (missions off, bikes as prefabs, end screens hidden).
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scenes
{
    public static void GamePlay()
    {
        // Add and Wire run Awake as soon as the component is added, before any of its fields are
        // set here. So each Awake sees its wired fields still empty, while every earlier script's
        // myScript is already set.
        Add<gameConfigs>("Services");
        SoundsManager sounds = Wire<SoundsManager, AudioSource>("Sounds");
        // Wire gives each sound field its own AudioSource object; three of them are muted here,
        // and Sound_Menu keeps volume 1.
        sounds.Sound_PlayBg.GetComponent<AudioSource>().volume = 0;
        sounds.Sound_LC.GetComponent<AudioSource>().volume = 0;
        sounds.Sound_LF.GetComponent<AudioSource>().volume = 0;
        PlayAreaManager play = Wire<PlayAreaManager, Image>("PlayArea");
        Hide(play.Panel_Task, play.Panel_OppSide);
        BikeControls controls = Wire<BikeControls, Image>("BikeControls");
        controls.Panel_TiltCtrls.SetActive(false);
        Wire<Tween_Counting, Image>("Counting");
        Wire<ScoreManager, Image>("Scores");
        Add<Tween_Pause>("Pause");
        Add<GUIText>("FPS").gameObject.AddComponent<HUDFPS>();
        Add<InputFromUser>("Input").mainInputField = Add<InputField>("InputField");

        // GameManager is added after the scripts above, so their myScript values are set before
        // its Awake runs.
        GameManager game = Wire<GameManager, Image>("GameManager");
        Hide(game.Panel_Pause, game.Combo_Panel, game.Canvas_LC, game.BtnPanel_LC, game.Btn_Panel_LF, game.Panel_LF);
        // Starting at scale (0, 0, 1), these grow in when a tween scales them to 1, as LC_In does
        // for Canvas_LC and Task_In for Panel_Task. The share and rate pop-ups are scaled down but
        // stay active.
        foreach (GameObject hidden in new[] { play.Panel_Task, game.Canvas_LC, game.BtnPanel_LC, game.Btn_Panel_LF, game.sharePopUp, game.ratePopUp })
        {
            hidden.transform.localScale = new Vector3(0, 0, 1);
        }
        Tween_LC lc = Add<Tween_LC>("Tween_LC");
        // Tween_LC is given GameManager's own end-screen objects, so both scripts act on the same
        // objects.
        lc.Panel_LC = game.Canvas_LC;
        lc.Btn_LC = game.BtnPanel_LC;
        lc.Btn_LF = game.Btn_Panel_LF;

        // Off makes inactive objects named Tile1 to Tile3, SpecialTile1 and SpecialTile2, and so
        // on.
        game.DesignTiles = Off("Tile", 3);
        game.SpecialDesignTiles = Off("SpecialTile", 2);
        game.SpecificDesignSetTiles = Off("SetTile", 4);
        game.SpecialTileInterval = 3;
        game.SpecialSetTileInterval = 5;
        game.PositionDiff = 100;
        game.AI_Objects = Off("Traffic", 3);
        // The values come in pairs of kind and target: five career missions (score 500, overtake
        // 5, combos 2, score 3000, overtake 20), as objects Mission1 to Mission5. The targets must
        // be int literals, since Missions unboxes them as int.
        game.LevelObj_Missions = Missions("Mission", Level_Info.LevelTypes.Score, 500, Level_Info.LevelTypes.OverTake, 5, Level_Info.LevelTypes.Combo, 2, Level_Info.LevelTypes.Score, 3000, Level_Info.LevelTypes.OverTake, 20);
        game.LevelObj_DailyMissions = Missions("DailyMission", Level_Info.LevelTypes.Score, 1000, Level_Info.LevelTypes.Combo, 3, Level_Info.LevelTypes.OverTake, 10);

        // All three bikes share this one timer text.
        Text timer = Add<Text>("Text_Timer");
        game.Player_Bikes = new GameObject[3];
        for (int i = 0; i < game.Player_Bikes.Length; i++)
        {
            GameObject bike = game.Player_Bikes[i] = new GameObject("Bike" + (i + 1));
            // The bike is marked as a prefab before its scripts are added, so BikeManager wakes
            // only in copies made by Instantiate.
            Engine.Prefab(bike);
            BikeManager manager = bike.AddComponent<BikeManager>();
            manager.Gloves = Enumerable.Range(1, 3).Select(g => Obj("Gloves" + g, bike)).ToArray();
            manager.mf_pickupValue = 10;
            // Top speeds are 120, 140 and 160 for bikes 1 to 3. At a pickup of 10 a second, bike 1
            // reaches top speed from rest in 12 seconds.
            manager.BikeTopSpeed = 120 + 20 * i;
            manager.TrialTime = 60;
            manager.Text_Timer = timer;
        }
    }

    public static void Loading()
    {
        Add<LoadingManager>("Loading");
    }

    public static void Menu_MR()
    {
        Add<MenuManager>("MenuManager").Color_Yellow = Color.yellow;
        // Buttons are numbered 1 to 5, matching the five MissionHS keys.
        for (int i = 1; i <= 5; i++)
        {
            // LevelDetails reads its children by place: overlay, icon, title, high score, lock.
            GameObject button = Obj("MissionButton" + i);
            Obj("Alpha", button);
            Obj("Icon", button);
            Add<Text>("Text_MissionTtl", button);
            Add<Text>("Text_HighScore", button);
            Obj("Lock", button);
            // LevelDetails is added after its children exist, so its Awake finds them.
            button.AddComponent<Button>();
            button.AddComponent<LevelDetails>().MissionNo = i;
        }
        Wire<Tween_Packs, Image>("Packs");
        Wire<Tween_Packs1, Image>("Packs1");
        Wire<Tween_Store, Image>("Store");
        Wire<Tween_Themes, Image>("Themes");
    }

    static GameObject Obj(string name, GameObject parent = null)
    {
        GameObject obj = new GameObject(name);
        if (parent != null)
        {
            // Setting a parent wakes the object if it is now live.
            obj.transform.parent = parent.transform;
        }
        return obj;
    }

    static T Add<T>(string name, GameObject parent = null) where T : Component, new()
    {
        return Obj(name, parent).AddComponent<T>();
    }

    static void Hide(params GameObject[] objs)
    {
        foreach (GameObject obj in objs)
        {
            obj.SetActive(false);
        }
    }

    static GameObject[] Off(string name, int count)
    {
        GameObject[] objs = Enumerable.Range(1, count).Select(i => Obj(name + i)).ToArray();
        Hide(objs);
        return objs;
    }

    // The script on a new object; each of its GameObject and Text fields shown in the inspector gets
    // an object of its own under it, named after the field, a GameObject with the given part.
    static T Wire<T, TPart>(string name) where T : Component, new() where TPart : Component, new()
    {
        GameObject holder = Obj(name);
        T script = holder.AddComponent<T>();
        // Fields marked HideInInspector, and fields of any type other than GameObject or Text,
        // keep their defaults. For BikeControls, Text_Score gets a Text, the two panels get Image
        // objects, and Is_WheelieUsing is skipped.
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => !f.IsDefined(typeof(HideInInspector), false)))
        {
            if (field.FieldType == typeof(GameObject))
            {
                // The parts are children of the holder, so hiding the holder hides them.
                field.SetValue(script, Add<TPart>(field.Name, holder).gameObject);
            }
            else if (field.FieldType == typeof(Text))
            {
                field.SetValue(script, Add<Text>(field.Name, holder));
            }
        }
        return script;
    }

    // A missions object, off as in the scene, whose LevelManager holds one object a mission, each off.
    static GameObject Missions(string name, params object[] kindsAndTargets)
    {
        GameObject missions = Obj(name + "s");
        // The object is switched off before LevelManager is added, so that Awake waits until the
        // object is activated.
        missions.SetActive(false);
        LevelManager manager = missions.AddComponent<LevelManager>();
        // Each mission takes one pair; a trailing odd value is ignored.
        manager.LevelObjs = new GameObject[kindsAndTargets.Length / 2];
        for (int i = 0; i < manager.LevelObjs.Length; i++)
        {
            GameObject mission = manager.LevelObjs[i] = Obj(name + (i + 1), missions);
            mission.SetActive(false);
            Level_Info info = mission.AddComponent<Level_Info>();
            info.LevelType = (Level_Info.LevelTypes)kindsAndTargets[2 * i];
            info.Target = (int)kindsAndTargets[2 * i + 1];
        }
        return missions;
    }
}
