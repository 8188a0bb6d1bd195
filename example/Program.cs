// The start program plays the engine's part: it builds the game's scenes in code (just the objects
// the scripts look up or are handed), loads the splash, runs its first frame, then carries out the
// player's commands from standard input, one a line, until the input ends.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Scene builders run inside an Engine frame with Awake calls held back, so every object a builder
// makes exists before any of that scene's scripts Awake. The Game_Manager_Script object gets its
// AudioSource before its script.
Engine.RegisterScene("First_Splash_Screen", () =>
{
    Add<First_Scene>();
    var ads = Add<Adv_Manager>();
    // These four IDs are the only ad units set, and the Ads test expects the Android pair to reach
    // initAdmob.
    ads.BannerAd_Android_UnitID = "banner-android";
    ads.Interstitial_Ad_Android_UnitID = "interstitial-android";
    ads.BannerAd_ios_UnitID = "banner-ios";
    ads.InterstitialAd_ios_UnitID = "interstitial-ios";
    var manager = new GameObject("Game_Manager_Script");
    manager.AddComponent<AudioSource>();
    manager.AddComponent<Game_Manager_Script>();
});

Engine.RegisterScene("Home", () =>
{
    var home = Add<HomeManager>();
    // Btn binds the button to the HomeManager method of the same name, so tapping Sounds_off calls
    // Sounds_off. Its Image carries the sprite the test reads.
    home.btn_Pause = Btn(home, "Sounds_off");
    home.Btn_pase_sprite_on = new Sprite { name = "sound_on" };
    home.Btn_pase_sprite_off = new Sprite { name = "sound_off" };
    home.RemoveAds_Button = Btn(home, "InAppInit");
    home.RemoveAds_Btn_text = home.RemoveAds_Button.gameObject.AddComponent<Text>();
    home.RemoveAds_Btn_text.text = "Remove Ads";
    home.Dikkat = Add<Animator>("Dikkat");
    home.Tutorial_bar_coming = Add<Animator>("Tutorial_bar");
    Add<Animator>("Middle_Pannel");
    Add<Animator>("IntoLevel_DownCircle");
    // Each name is both the button's object name, as typed in tap commands, and the HomeManager
    // method its click calls.
    Btns(home, "_btn_Start", "_btn_SelectLevel_menu", "_btn_Shop_menuShow", "Tutbar_show", "Tutbar_close",
        "Dikkat_menu_Close", "Reset_Prefs_To_Default", "UnlockAllLevels", "GoRatePage", "GofaceBookPage");
});

Engine.RegisterScene("Select_Season_Menu", () =>
{
    var modes = Add<Level_select_manager>();
    foreach (var name in new[] { "Header_Circle", "Down_Circle", "GameMode_Buttons_Pannel", "HC_GM_Scape", "DC_LevelSelect_menu" })
        Add<Animator>(name);
    Add<Text>("GameMode_Text");
    Btns(modes, "_btn_ScapeMode", "_btn_RacingMode", "_btn_JumpMode", "_btn_BackGameModeSelectMenu", "_btn_BackHomeMenu", "GoL_1_1");

    var levels = Add<Level_select_scene_ui_manager>();
    Add<Animator>("Level_Select_panel");
    // Thirty-three level buttons and lock images, matching the 33 Season scenes registered below.
    levels.levelButoons = new Button[33];
    levels.levelLockImage = new Image[33];
    for (int i = 0; i < 33; i++)
    {
        // Indices 0 to 15 fall in season 1 and the rest in season 2: i = 15 gives GO_Seoson_1_16
        // and i = 16 gives GO_Seoson_2_17.
        levels.levelButoons[i] = Btn(levels, $"GO_Seoson_{(i < 16 ? 1 : 2)}_{i + 1}");
        levels.levelLockImage[i] = Add<Image>($"Lock_{i + 1}");
        // Every lock starts hidden.
        levels.levelLockImage[i].enabled = false;
    }
    Btns(levels, "_btn_SelectLevel_menu", "_btn_Play");
});

Engine.RegisterScene("Shop_Menu", () =>
{
    var shop = Add<SHOP_Manager>();
    Add<Text>("DM_Count_Number");
    Add<Animator>("Level_Select_panel");
    Btns(shop, "Back_Home", "_btn_Play", "GO_Seoson_1_1");
});

// The tutorial counts as level 1 with its tutorial bar, so its unlock target is 2.
Engine.RegisterScene("Scape_L1_Tutorial", () => Level(Add<Level_ui_manager>(), true, 1));
// i <= 16 on 1-based numbers is the same split as the buttons: 16 gives Season_1-16 and 17 gives
// Season_2-17. Each loop pass has its own i, so each lambda builds its own level.
foreach (var i in Enumerable.Range(1, 33))
    Engine.RegisterScene($"Season_{(i <= 16 ? 1 : 2)}-{i}", () => Level(Add<Level_ui_manager_new>(), false, i));

// LoadScene only queues the scene. Run(0) still runs one frame, which builds the splash and calls
// its Awake and Start before any command is read.
UnityEngine.SceneManagement.SceneManager.LoadScene("First_Splash_Screen");
Engine.Run(0);

// The loop ends when standard input closes, which is how the tests stop the program.
for (string line; (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Blank lines and lines starting with # are skipped.
    if (words.Length == 0 || words[0].StartsWith('#')) continue;
    // The second word is looked up for every command. For wait it is a number, so Find gives null
    // and nothing uses it.
    var target = words.Length > 1 ? GameObject.Find(words[1]) : null;
    // Only FormatException and IndexOutOfRangeException are caught below, from a bad number or a
    // missing word. Any other exception ends the program.
    try
    {
        switch (words[0])
        {
            case "wait":
                Engine.Run(Number(words[1]));
                break;
            case "tilt":
                Input.acceleration = new Vector3(Number(words[1]), Number(words[2]), Number(words[3]));
                break;
            // Catches tap, send or show that names no object. With no second word at all, words[1]
            // throws IndexOutOfRangeException and the catch reports it.
            case "tap" or "send" or "show" when target == null:
                Console.WriteLine($"no object {words[1]}");
                break;
            case "tap":
                // Tap refuses an object with no Button, or one that is disabled or not
                // interactable.
                if (!EventSystem.Tap(target)) Console.WriteLine($"{words[1]} can't be tapped");
                break;
            case "send":
                // A missing method name throws IndexOutOfRangeException. A name that no script has
                // is reported by SendMessage itself.
                target.SendMessage(words[2]);
                break;
            case "show":
                // Shows every object of that name, where the lookup above found only the first.
                foreach (var o in Engine.objects.Where(o => o.name == words[1]).ToList()) Show(o);
                break;
            default:
                Console.WriteLine($"unknown command: {line}");
                break;
        }
    }
    catch (Exception e) when (e is FormatException or IndexOutOfRangeException)
    {
        Console.WriteLine($"bad or missing number or name: {line}");
    }
}

// Invariant culture, so tilt 0.3 0 -0.95 reads the same under any locale.
static float Number(string text) => float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);

// An unnamed object takes its component type's name, so Add<Adv_Manager>() makes an object that
// send Adv_Manager and show Adv_Manager reach.
static T Add<T>(string name = null) where T : Component, new() => new GameObject(name ?? typeof(T).Name).AddComponent<T>();

// A button is named after the method its OnClick calls, unless a name is given.
static Button Btn(MonoBehaviour script, string method, string name = null)
{
    var button = Add<Button>(name ?? method);
    // The Image lets Button.image find one, and show prints it after the Button line.
    button.gameObject.AddComponent<Image>();
    // Binds by name when the scene is built. The method must take no arguments and return void to
    // fit Action.
    button.onClick.AddListener((Action)Delegate.CreateDelegate(typeof(Action), script, method));
    return button;
}

static void Btns(MonoBehaviour script, params string[] methods)
{
    foreach (var method in methods) Btn(script, method);
}

static void Level(MonoBehaviour ui, bool tutorial, int level)
{
    // Tagged MainCamera so Camera.main finds it. It sits at x 0, y 0, looking along +z.
    var camera = Add<Camera>("Main Camera");
    camera.gameObject.tag = "MainCamera";
    camera.transform.position = new Vector3(0, 0, -10);
    Add<Text>("GameOver_text");
    Add<Animator>("IntoLevel_DownCircle");
    // The object is named Start_Game_btn and its click calls Start_Game.
    Btn(ui, "Start_Game", "Start_Game_btn");
    // The tap text starts hidden.
    Add<Text>("Tab_to_Start_Text").enabled = false;
    if (tutorial)
    {
        Add<Animator>("Tutorial_bar");
        Btn(ui, "Tutoral_bar_Close");
    }
    Add<Animator>("GameOver_Pannel");
    Add<Animator>("LevelWin_Pannel");
    // levelToUnlock is one past this level, for example 2 for Season_1-1 and for the tutorial. The
    // arrays are empty, not null.
    var unlock = Add<Level_select_scene_ui_manager>();
    unlock.levelToUnlock = level + 1;
    unlock.levelButoons = [];
    unlock.levelLockImage = [];
    Add<Animator>("Level_Select_panel");
    Btns(ui, "RetryLevel", "Home", "_btn_SelectLevel_menu");
    foreach (var name in new[] { "Collective_DoT_AS", "Collective_Diamond_AS", "WINDOT_AS", "Game_Win_AS", "Game_Over_AS", "Destroy_Dot_AS" })
        Add<AudioSource>(name);

    // Two tagged pieces, each with one Circle_Pref_1 at speed 0.05 on both axes.
    foreach (var (name, tag) in new[] { ("Black_Dot", "Black_Dots"), ("Enemy_Circle", "Enemy_Circles") })
    {
        var dot = Add<Circle_Pref_1>(name);
        dot.gameObject.tag = tag;
        dot.xSpeed = dot.ySpeed = 0.05f;
    }
    var cells = Add<Cells_Script>();
    cells.xSpeed = cells.ySpeed = 0.05f;
    var free = Add<Free_Moveable_objects_lantaria>();
    free.xSpeed = free.ySpeed = 0.05f;

    Add<S_PingPong_Up_Down>();
    Add<S_PingPong_Up_Downfast>();
    Add<S_ping_pont_LToR>();
    Add<Smooth_PingPong>();
    Add<Smooth_PingPong_Fast_Ters>();
    Add<Smooth_PingPong_Slow>();
    Add<Smooth_PingPong_Slow2>();
    Add<Star_prefab_script_Fast>();
}

// The object's place and turn about z, then one line a component.
static void Show(GameObject o)
{
    var t = o.transform;
    // Turns the x axis by the rotation, and its direction in the xy plane gives the turn about z.
    // A 90 degree turn gives right = (0, 1, 0) and angle 90, and the angle lies from -180 to 180.
    var right = t.rotation * new Vector3(1, 0, 0);
    Console.WriteLine($"{o.name} at ({F(t.position.x)}, {F(t.position.y)}, {F(t.position.z)}) angle {F(Math.Atan2(right.y, right.x) * 180 / Math.PI)}");
    foreach (var c in o.GetComponents<Component>())
        Console.WriteLine(c switch
        {
            Text text => $"Text \"{text.text}\" enabled={text.enabled}",
            Button button => $"Button enabled={button.enabled} interactable={button.interactable}",
            Image image => $"Image enabled={image.enabled} sprite={image.sprite?.name}",
            Animator animator => "Animator" + string.Concat(animator.bools.Select(b => $" {b.Key}={b.Value}")),
            AudioSource source => $"AudioSource playing={source.isPlaying}",
            _ => c.GetType().Name,
        });
}

// Rounds to two places. Adding 0.0 turns -0 into +0, so -0.001 prints 0.00, not -0.00.
static string F(double value) => (Math.Round(value, 2) + 0.0).ToString("F2", CultureInfo.InvariantCulture);
