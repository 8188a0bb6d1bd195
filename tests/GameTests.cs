/*
 * Drives the built example program end to end. Play starts example.dll under dotnet, writes a
 * whole command script to its standard input and closes it so the program's read loop ends, then
 * returns everything it printed. The commands chain waits, taps, sends, tilts and shows, and
 * ToLevel, Home and OpenList supply the usual openings. Assertions read the printed scene, sound,
 * anim, log and ad lines. Many tests split the output at a show line to check what happened before
 * and after that moment, and Places turns show lines into numbers for the movement tests.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Each test starts the start program as a player does, feeds it commands and reads what it prints.
/// </summary>
public class GameTests
{
    // Home is open and its first-run notice has come.
    const string Home = "wait 4.6\n";

    // From Home, the level list is open.
    const string OpenList = "tap _btn_SelectLevel_menu\nwait 0.5\n";

    /// <summary>
    /// Goes Home, unlocks every level, opens the level list, enters the level whose button is
    /// given, then waits 0.2 s for its scene to load.
    /// </summary>
    static string ToLevel(string levelButton) =>
        Home + $"tap UnlockAllLevels\ntap _btn_Start\nwait 0.6\ntap {levelButton}\nwait 0.2\n";

    static string Play(string commands)
    {
        // Runs the built example.dll that sits beside the test assembly.
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using var game = Process.Start(start);
        game.StandardInput.Write(commands);
        // Closing input ends the program's read loop, so ReadToEnd returns once every command has
        // run.
        game.StandardInput.Close();
        string output = game.StandardOutput.ReadToEnd();
        game.WaitForExit();
        return output;
    }

    /// <summary>
    /// Counts occurrences by splitting: text holding "scene Home" twice splits into three pieces,
    /// which gives 2.
    /// </summary>
    static int Count(string text, string part) => text.Split(part).Length - 1;

    /// <summary>Each place `show NAME` printed: x, y and the angle.</summary>
    static double[][] Places(string output, string name) =>
        Regex.Matches(output, name + @" at \((\S+), (\S+), \S+\) angle (\S+)")
            .Select(m => new[] { 1, 2, 3 }.Select(g => double.Parse(m.Groups[g].Value, CultureInfo.InvariantCulture)).ToArray())
            .ToArray();

    [Fact]
    public void Splash_opens_Home_after_four_seconds_and_keeps_its_managers()
    {
        // Splitting at the show of First_Scene, printed at 3.9 s, separates what came before four
        // seconds from what came after.
        var output = Play("wait 3.9\nshow First_Scene\nwait 0.2\nshow Game_Manager_Script\nshow Adv_Manager\n").Split("First_Scene at");
        Assert.StartsWith("scene First_Splash_Screen\n", output[0]);
        Assert.Contains("sound Game_Manager_Script play", output[0]);
        Assert.DoesNotContain("scene Home", output[0]);
        Assert.Contains("scene Home", output[1]);
        // Game_Manager_Script's object still stands in Home with both components, its AudioSource
        // playing and its script.
        Assert.Contains("AudioSource playing=True\nGame_Manager_Script\nAdv_Manager at", output[1]);
    }

    [Fact]
    public void Ads_start_with_the_Android_units_and_show_an_interstitial()
    {
        var output = Play("send Adv_Manager ShowInterstitialAd\n");
        // The Android units reach initAdmob at start-up, and the interstitial send is the last
        // thing printed.
        Assert.Contains("ad init banner-android interstitial-android\nad banner SmartBanner BOTTOM_CENTER\n", output);
        Assert.EndsWith("ad interstitial shown\n", output);
    }

    [Fact]
    public void Home_opens_with_music_and_panels_and_the_notice_comes_back_until_closed()
    {
        const string shopAndBack = "tap _btn_Shop_menuShow\nwait 0.5\ntap Back_Home\nwait 0.9\n";
        var output = Play("wait 4.1\nshow Dikkat\nwait 0.5\n" + shopAndBack + "tap Dikkat_menu_Close\n" + shopAndBack
            + "tap Reset_Prefs_To_Default\n" + shopAndBack);
        // Loading Home plays the music and raises both panels, and the Dikkat notice comes after
        // the show at 4.1 s but before 4.6 s.
        Assert.Contains("scene Home\nsound Game_Manager_Script play\nanim IntoLevel_DownCircle Intolevel_DownCircle_Bool True\n"
            + "anim Middle_Pannel HomeMiddleButtonsBool True\nDikkat at (0.00, 0.00, 0.00) angle 0.00\nAnimator\n"
            + "anim Dikkat Dikkat_Menu coming True\n", output);
        // Four Home loads: the first and three returns from the shop. The notice comes three
        // times: at first, after the first return, not after the return that follows
        // Dikkat_menu_Close, and again after Reset_Prefs_To_Default.
        Assert.Equal(4, Count(output, "scene Home"));
        Assert.Equal(3, Count(output, "anim Dikkat Dikkat_Menu coming True"));
    }

    [Fact]
    public void Sound_button_mutes_and_unmutes_and_swaps_its_sprite()
    {
        var output = Play(Home + "show Sounds_off\ntap Sounds_off\nshow Sounds_off\ntap Sounds_off\nshow Sounds_off\n");
        // Only Image lines contain sprite=, so this reads the sound button's sprite before the
        // first tap and after each tap.
        Assert.Equal(new[] { "sound_on", "sound_off", "sound_on" }, Regex.Matches(output, "sprite=(.*)").Select(m => m.Groups[1].Value));
    }

    [Theory]
    [InlineData("_btn_Start", "Select_Season_Menu")]
    [InlineData("_btn_SelectLevel_menu", "Select_Season_Menu")]
    [InlineData("_btn_Shop_menuShow", "Shop_Menu")]
    public void Home_buttons_animate_out_then_open_their_menu(string button, string scene)
    {
        // Both Home panels animate out before the menu scene loads, which happens within 0.6 s.
        Assert.Contains($"anim Middle_Pannel HomeMiddleButtonsBool False\nanim IntoLevel_DownCircle Intolevel_DownCircle_Bool False\nscene {scene}\n",
            Play(Home + $"tap {button}\nwait 0.6\n"));
    }

    [Fact]
    public void Home_tutorial_bar_pages_and_remove_ads()
    {
        var output = Play(Home + "tap Tutbar_show\ntap Tutbar_close\ntap GoRatePage\ntap GofaceBookPage\ntap InAppInit\n");
        // Each button prints only its own lines, in tap order.
        Assert.EndsWith("anim Tutorial_bar Tutorial_bar_coming True\nanim Tutorial_bar Tutorial_bar_coming False\n"
            + "url https://play.google.com/store/apps/details?id=com.example.dotgame\nurl https://www.facebook.com/ExampleGameStudio/\n"
            + "log InAppInit is OK!!!\n", output);
    }

    [Fact]
    public void Game_modes_set_the_header_and_swap_panels_and_back_goes_home()
    {
        var output = Play(Home + "tap _btn_Start\nwait 0.6\ntap _btn_ScapeMode\nshow GameMode_Text\nwait 0.5\ntap _btn_BackGameModeSelectMenu\nwait 0.6\n"
            + "tap _btn_RacingMode\nshow GameMode_Text\ntap _btn_JumpMode\nshow GameMode_Text\ntap _btn_BackHomeMenu\nwait 0.5\nshow Header_Circle\nwait 0.2\n");
        // The header text after each mode button, read from the three shows.
        Assert.Equal(new[] { "SCAPE MODE", "RACING MODE", "JUMP MODE" }, Regex.Matches(output, "Text \"(.*)\"").Select(m => m.Groups[1].Value));
        Assert.Contains("scene Select_Season_Menu\nanim Header_Circle Header_Circle_Down_bool True\nanim Down_Circle Down_Circle_Anim_bool True\n", output);
        Assert.Contains("anim Down_Circle Down_Circle_Anim_bool False\nanim Header_Circle Header_Circle_Down_bool False\n"
            + "anim GameMode_Buttons_Pannel LevelSelexct_pannel_coming_bool True\nGameMode_Text at (0.00, 0.00, 0.00) angle 0.00\nText \"SCAPE MODE\" enabled=True\n"
            + "anim HC_GM_Scape Header_Circle_Down_bool True\nanim DC_LevelSelect_menu Down_Circle_Anim_bool True\n"
            + "anim DC_LevelSelect_menu Down_Circle_Anim_bool False\nanim HC_GM_Scape Header_Circle_Down_bool False\n"
            + "anim GameMode_Buttons_Pannel LevelSelexct_pannel_coming_bool False\n"
            + "anim Down_Circle Down_Circle_Anim_bool True\nanim Header_Circle Header_Circle_Down_bool True\n", output);
        // Splits at the show of Header_Circle, 0.5 s after _btn_BackHomeMenu: Home has not loaded
        // since the Level_Select_goesup line, but it loads during the next 0.2 s.
        var leaving = output.Split("Header_Circle at");
        Assert.DoesNotContain("scene Home", leaving[0].Split("Level_Select_goesup True")[1]);
        Assert.Contains("scene Home", leaving[1]);
    }

    [Fact]
    public void Levels_past_levelReached_are_locked_until_unlocked()
    {
        // Enters level 1-1, unlocks the next level the way a win does, then returns to the list.
        const string winLevel1 = "tap GO_Seoson_1_1\nwait 0.1\nsend Level_select_scene_ui_manager NextLevelUnlock\ntap _btn_SelectLevel_menu\nwait 0.6\n";
        var output = Play(Home + OpenList + "show Lock_1\nshow Lock_2\nshow GO_Seoson_1_2\ntap GO_Seoson_1_2\n"
            + winLevel1 + "show Lock_2\nshow Lock_3\n" + winLevel1 + "show Lock_3\ntap GO_Seoson_1_2\nwait 0.1\n");
        // Before any win only level 1 is open: Lock_2 shows and the level 2 button is not
        // interactable, so its tap is refused.
        Assert.Matches("Lock_1 .*\nImage enabled=False sprite=\nLock_2 .*\nImage enabled=True sprite=\nGO_Seoson_1_2 .*\nButton enabled=True interactable=False\n"
            + "Image enabled=True sprite=\nGO_Seoson_1_2 can't be tapped\n", output);
        // Replaying level 1 once level 2 is open unlocks nothing more.
        Assert.Matches("Lock_2 .*\nImage enabled=False sprite=\nLock_3 .*\nImage enabled=True sprite=\n(?s).*Lock_3 .*\nImage enabled=True sprite=\nscene Season_1-2\n", output);
    }

    [Fact]
    public void Unlock_all_opens_every_level_and_reset_locks_them_again()
    {
        var output = Play(Home + "tap UnlockAllLevels\n" + OpenList + "show Lock_33\ntap _btn_SelectLevel_menu\nwait 0.4\n"
            + "tap Reset_Prefs_To_Default\n" + OpenList + "show Lock_2\n");
        // After UnlockAllLevels even the last lock is hidden, and after Reset_Prefs_To_Default
        // level 2 is locked again.
        Assert.Matches("Lock_33 .*\nImage enabled=False sprite=\n(?s).*Lock_2 .*\nImage enabled=True sprite=\n", output);
    }

    [Fact]
    public void Level_list_starts_the_music_only_when_it_is_not_playing()
    {
        // Piece [1] runs from the first list to the second and piece [2] follows the second. Home
        // already had the music on, so only the list opened after StopMainMusic_AS starts it.
        var output = Play(ToLevel("GO_Seoson_1_1") + "send Game_Manager_Script StopMainMusic_AS\ntap _btn_SelectLevel_menu\nwait 0.6\n")
            .Split("scene Select_Season_Menu");
        Assert.DoesNotContain("sound Game_Manager_Script play", output[1]);
        Assert.Contains("sound Game_Manager_Script play", output[2]);
    }

    [Theory]
    [InlineData("_btn_SelectLevel_menu", "_btn_SelectLevel_menu")]
    [InlineData("_btn_Shop_menuShow", "Back_Home")]
    public void Menu_play_runs_its_animation_and_back_returns_home(string open, string back)
    {
        // _btn_Play animates the panel out, then the back button returns Home within 0.4 s,
        // loading after the show.
        var output = Play(Home + $"tap {open}\nwait 0.5\ntap _btn_Play\ntap {back}\nwait 0.2\nshow Level_Select_panel\nwait 0.2\n");
        Assert.Contains("anim Level_Select_panel HomeMiddleButtonsBool False\nanim Level_Select_panel Into_level_menu_Bool False\n", output);
        Assert.Matches("(?s)Level_Select_panel at .*scene Home\n", output);
        // Two Home loads: the first and the return.
        Assert.Equal(2, Count(output, "scene Home"));
    }

    [Fact]
    public void Shop_shows_the_diamond_stock_and_opens_level_1_1()
    {
        var output = Play(Home + "tap _btn_Shop_menuShow\nwait 0.5\nshow DM_Count_Number\ntap GO_Seoson_1_1\nwait 0.1\n");
        // The shop shows 5 diamonds, and tapping the level button opens Season_1-1 within 0.1 s.
        Assert.Contains("Text \"5\" enabled=True\nscene Season_1-1\n", output);
    }

    [Fact]
    public void Tutorial_level_starts_only_after_its_bar_is_closed()
    {
        var output = Play(ToLevel("GoL_1_1") + "show Start_Game_btn\ntap Start_Game_btn\ntap Tutoral_bar_Close\nshow Tab_to_Start_Text\n"
            + "tap Start_Game_btn\nwait 0.6\ntap Start_Game_btn\nshow Tab_to_Start_Text\nwait 0.4\nshow Start_Game_btn\nwait 0.2\n");
        // The tutorial scene brings its bar in as it loads.
        Assert.Contains("scene Scape_L1_Tutorial\nanim Tutorial_bar Tutorial_bar_coming True\n", output);
        // The start button is disabled and refuses taps while the bar is up. Closing the bar shows
        // the tap text, but the button still refuses at once. After 0.6 s it takes the tap and the
        // text hides, and log False comes 0.4 to 0.6 s after that tap.
        Assert.Matches("Button enabled=False .*\n.*\nStart_Game_btn can't be tapped\nanim Tutorial_bar Tutorial_bar_coming False\n"
            + ".*\nText \"\" enabled=True\nStart_Game_btn can't be tapped\n.*\nText \"\" enabled=False\nStart_Game_btn .*\n.*\n.*\nlog False\n", output);
    }

    [Fact]
    public void Level_without_tutorial_turns_its_start_button_on_after_a_tenth_of_a_second()
    {
        var output = Play(Home + "tap _btn_Start\nwait 0.6\ntap GO_Seoson_1_1\nwait 0.03\nshow Start_Game_btn\nshow Tab_to_Start_Text\n"
            + "wait 0.1\ntap Start_Game_btn\nshow Tab_to_Start_Text\nwait 0.4\nshow Black_Dot\nwait 0.2\n");
        // Without a tutorial the button is still disabled 0.03 s after loading but takes a tap 0.1
        // s later. Black_Dot has one Circle_Pref_1 at 0.4 s, and log False comes before 0.6 s.
        Assert.Matches("Button enabled=False .*\n.*\n.*\nText \"\" enabled=True\n.*\nText \"\" enabled=False\nBlack_Dot .*\nCircle_Pref_1\nlog False\n", output);
    }

    [Theory]
    [InlineData("GoL_1_1", "Home", "Home")]
    [InlineData("GoL_1_1", "_btn_SelectLevel_menu", "Select_Season_Menu")]
    [InlineData("GO_Seoson_1_1", "Home", "Home")]
    [InlineData("GO_Seoson_1_1", "_btn_SelectLevel_menu", "Select_Season_Menu")]
    public void Level_buttons_leave_the_level(string level, string button, string scene)
    {
        // (?s) lets .* cross lines between the level's scene and the scene the button loads.
        Assert.Matches($"(?s)scene (Season_1-1|Scape_L1_Tutorial)\n.*scene {scene}\n", Play(ToLevel(level) + $"tap {button}\nwait 0.6\n"));
    }

    [Theory]
    [InlineData("GoL_1_1", "Scape_L1_Tutorial", 1)]
    [InlineData("GO_Seoson_2_20", "Season_2-20", 0)]
    public void Retry_reloads_the_open_level_and_every_fourth_in_the_tutorial_shows_an_ad(string level, string scene, int ads)
    {
        const string retry = "tap RetryLevel\nwait 1.1\n";
        // GameOver first brings up the panel. Three retries each reload the level, and the fourth
        // is timed with shows.
        var output = Play(ToLevel(level) + "send Game_Manager_Script GameOver\nwait 0.6\n" + retry + retry + retry
            + "show Black_Dot\ntap RetryLevel\nwait 0.9\nshow RetryLevel\nwait 0.2\n");
        Assert.Contains("anim IntoLevel_DownCircle Intolevel_DownCircle_Bool False\nanim GameOver_Pannel HomeMiddleButtonsBool False\n", output);
        var before = output.Split("Black_Dot at");
        // Before the fourth retry: the first load plus three reloads, and no ad.
        Assert.Equal(4, Count(before[0], $"scene {scene}\n"));
        Assert.DoesNotContain("ad interstitial shown", before[0]);
        // The fourth retry shows one ad in the tutorial and none in Season_2-20.
        Assert.Equal(ads, Count(before[1], "ad interstitial shown"));
        var fourth = before[1].Split("RetryLevel at");
        // The fourth reload comes later than 0.9 s but within 1.1 s of the tap.
        Assert.DoesNotContain("scene", fourth[0]);
        Assert.Contains($"scene {scene}\n", fourth[1]);
    }

    [Fact]
    public void Play_gives_every_tagged_piece_a_Circle_Pref_1_at_100_frames_a_second()
    {
        var output = Play(ToLevel("GO_Seoson_1_1") + "tap Start_Game_btn\nwait 0.6\nshow Black_Dot\nshow Enemy_Circle\n"
            + "show Star_prefab_script_Fast\nwait 0.1\nshow Star_prefab_script_Fast\n");
        // Each tagged piece got one Circle_Pref_1 when the scene was built, so two lines mean
        // starting play added another.
        Assert.Matches("Black_Dot .*\nCircle_Pref_1\nCircle_Pref_1\nEnemy_Circle .*\nCircle_Pref_1\nCircle_Pref_1\n", output);
        var star = Places(output, "Star_prefab_script_Fast");
        // Places entries are x, y and angle, so [2] is the angle. 0.1 s at 100 frames a second is
        // 10 frames, and 2 degrees a frame gives 20. Adding 360 before the remainder keeps a wrap
        // past 180 from reading as a jump.
        Assert.Equal(20, (star[1][2] - star[0][2] + 360) % 360, 2);
    }

    [Fact]
    public void Circle_Pref_1_follows_the_tilt_from_its_calibrated_pose_only_while_play_is_on()
    {
        var output = Play(ToLevel("GO_Seoson_1_1") + "tilt 0.3 0 -0.95\nwait 0.3\nshow Black_Dot\ntap Start_Game_btn\nwait 1\nshow Black_Dot\n"
            + "tilt 0.6 0.3 -0.74\nwait 0.3\nshow Black_Dot\nsend Game_Manager_Script GameOver\nwait 0.5\nshow Black_Dot\n");
        var dot = Places(output, "Black_Dot");
        // Before play the tilt does not move the dot.
        Assert.Equal(new[] { 0.0, 0.0 }, dot[0][..2]);
        // A second after play starts at that same tilt the dot still stands at 0, 0, so the tilt
        // at start counts as rest.
        Assert.Equal(new[] { 0.0, 0.0 }, dot[1][..2]);
        // Tilting beyond the start pose moves the dot up and right.
        Assert.True(dot[2][0] > 0.3 && dot[2][1] > 0.3);
        // After GameOver neither the place nor the angle changes.
        Assert.Equal(dot[2], dot[3]);
    }

    [Fact]
    public void Cells_Script_stays_in_view_and_the_free_piece_does_not()
    {
        var output = Play(Home + "tilt 0.3 0 -0.95\ntap _btn_Start\nwait 0.6\ntap GO_Seoson_1_1\nwait 0.5\nshow Cells_Script\n"
            + "show Free_Moveable_objects_lantaria\ntilt 0.3 0.7 -0.65\nwait 2\nshow Cells_Script\nshow Free_Moveable_objects_lantaria\n"
            + "tilt 0.6 0.7 -0.39\nwait 0.5\nshow Cells_Script\nshow Free_Moveable_objects_lantaria\n");
        var cells = Places(output, "Cells_Script");
        var free = Places(output, "Free_Moveable_objects_lantaria");
        // Neither piece has moved when first shown.
        Assert.Equal(new[] { 0.0, 0.0, 0.0 }, cells[0]);
        Assert.Equal(new[] { 0.0, 0.0, 0.0 }, free[0]);
        // y 5 is the top of the stub camera's view: the camera sits at y 0 with orthographicSize
        // 5, so 0 + (1 - 0.5) * 2 * 5 = 5. Cells_Script is held exactly there while the free piece
        // passes it.
        Assert.Equal(5, cells[1][1]);
        Assert.True(free[1][1] > 5);
        // The third value is the angle: under the last tilt both pieces have turned below -5
        // degrees.
        Assert.All(new[] { cells[2], free[2] }, place => Assert.True(place[2] < -5));
    }

    [Fact]
    public void Restart_goes_back_to_the_splash_with_one_game_manager()
    {
        var output = Play(ToLevel("GO_Seoson_1_1") + "send Cells_Script RestartLevel\nwait 0.1\nshow Game_Manager_Script\n");
        // After the restart the splash scene loads again.
        Assert.Contains("scene First_Splash_Screen\n", output.Split("scene Season_1-1")[1]);
        // Only one Game_Manager_Script object exists once the splash is built again.
        Assert.Equal(1, Count(output, "Game_Manager_Script at"));
    }

    [Fact]
    public void Game_over_brings_its_sound_and_panel_half_a_second_later()
    {
        var output = Play(ToLevel("GO_Seoson_1_1") + "send Game_Manager_Script GameOver\nwait 0.4\nshow Game_Over_AS\nwait 0.2\n").Split("Game_Over_AS at");
        // No animation plays in the first 0.4 s after GameOver.
        Assert.DoesNotContain("anim", output[0].Split("scene Season_1-1")[1]);
        // The sound and the panel come between 0.4 and 0.6 s.
        Assert.Contains("\nsound Game_Over_AS play\nanim IntoLevel_DownCircle Intolevel_DownCircle_Bool True\nanim GameOver_Pannel HomeMiddleButtonsBool True\n", output[1]);
    }

    [Fact]
    public void Level_win_stops_play_and_brings_its_panel_half_a_second_later()
    {
        var output = Play(ToLevel("GO_Seoson_1_1") + "tap Start_Game_btn\nwait 0.6\ntilt 0 0.3 -0.95\nshow Black_Dot\n"
            + "send Game_Manager_Script LevelWin_GoNextLevel\nwait 0.4\nshow Black_Dot\nwait 0.2\nshow Black_Dot\nwait 0.3\nshow Black_Dot\n");
        var dot = Places(output, "Black_Dot");
        // The dot still moves during the first 0.4 s after the win.
        Assert.True(dot[1][1] > dot[0][1]);
        // By 0.6 s it has stopped: the shows at 0.6 and 0.9 s match.
        Assert.Equal(dot[2], dot[3]);
        // The win panel's animations come before the 0.6 s show.
        Assert.Contains("anim LevelWin_Pannel LevelWin_MidButtons_bool True\nanim IntoLevel_DownCircle Intolevel_DownCircle_Bool True\nBlack_Dot", output);
    }

    [Fact]
    public void Sound_methods_play_the_level_sources_and_the_main_music()
    {
        var calls = new[] { "PlayCollectiveDot_AS", "PlayCollectiveDiamond_AS", "PlayWINDOT_AS", "GameWin_AS", "DestroyPlayer_AS", "StopMainMusic_AS", "PlayMainMusic_AS" };
        // Each send prints its own sound line, in order, and these are the last lines of output.
        var output = Play(ToLevel("GO_Seoson_1_1") + string.Concat(calls.Select(c => $"send Game_Manager_Script {c}\n")));
        Assert.EndsWith("sound Collective_DoT_AS play\nsound Collective_Diamond_AS play\nsound WINDOT_AS play\nsound Game_Win_AS play\n"
            + "sound Destroy_Dot_AS play\nsound Game_Manager_Script stop\nsound Game_Manager_Script play\n", output);
    }

    [Fact]
    public void Moving_obstacles_are_where_their_formulas_put_them()
    {
        // At 90 frames a second the last frame of these waits runs at t = 5.5 s.
        var names = new[] { "S_PingPong_Up_Down", "S_PingPong_Up_Downfast", "S_ping_pont_LToR", "Smooth_PingPong",
            "Smooth_PingPong_Fast_Ters", "Smooth_PingPong_Slow", "Smooth_PingPong_Slow2", "Star_prefab_script_Fast" };
        var output = Play("wait 4.1\ntap _btn_Start\nwait 0.6\ntap GO_Seoson_1_1\nwait 0.8\n" + string.Concat(names.Select(n => $"show {n}\n"))
            + "wait 0.1\nshow Star_prefab_script_Fast\n");
        // Each obstacle's first show, taken at t = 5.5 s.
        var places = names.Select(n => Places(output, n)[0]).ToArray();
        // The first two obstacles are read by y and the next five by x. Star_prefab_script_Fast is
        // checked by its turn below.
        Assert.Equal(new[] { 2.5, -1, -0.5, 0.5, -1, -1.25, 1 }, places.Take(2).Select(p => p[1]).Concat(places.Skip(2).Take(5).Select(p => p[0])));
        var star = Places(output, "Star_prefab_script_Fast");
        // 0.1 s at 90 frames a second is 9 frames, so 18 degrees is 2 a frame, matching the 20
        // over 10 frames above.
        Assert.Equal(18, (star[1][2] - star[0][2] + 360) % 360, 2);
    }
}
