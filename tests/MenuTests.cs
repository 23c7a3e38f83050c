/*
 * Drives the splash and main menu end to end through host commands, then reads the static engine
 * state: the scene, which named objects are on, the banners, prefs, the record and the volume. The
 * HostTest constructor resets the engine before each test body runs, so prefs set at the top of a
 * test carry into scenes loaded later. A wait of s seconds runs round(s × 30) frames.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 6: the splash, the main menu, its panels, sound, rewarded video and unlocking all levels.</summary>
public class MenuTests : HostTest
{
    [Fact]
    public void Splash_shows_its_loading_panel_and_loads_the_main_menu_two_seconds_later()
    {
        // One second is 30 frames and still on the splash; the next 33 frames bring the clock to
        // 2.1 s, just past the two-second load.
        Run("wait 1");
        Assert.Equal("splash", Engine.Scene);
        Assert.True(On("loadingpanel"));
        Run("wait 1.1");
        Assert.Equal("mainmenu", Engine.Scene);
    }

    [Fact]
    public void Host_prints_the_scene_and_goes_on_after_an_unknown_command()
    {
        // Host.Run catches and prints both the unknown word and the click that no behaviour
        // answers, so the run still returns true.
        Assert.True(Run("wait 5.2", "show", "jump", "click nothing", "show"));
        var lines = Output.ToString().Split('\n');
        Assert.Contains("scene mainmenu", lines);
        Assert.Contains("banners: main", lines);
        Assert.Contains(lines, l => l.StartsWith("  mainmenu on"));
        Assert.Contains("error: unknown command: jump", lines);
        Assert.Contains("error: no button nothing", lines);
    }

    [Fact]
    public void Menu_shows_the_loading_screen_and_its_banner_for_three_seconds_then_the_menu_and_saved_coins()
    {
        PlayerPrefs.SetInt("Addcoins", 70);
        // At 2.2 s the menu has loaded behind its loading screen; 3 s more, to 5.2 s, gets past
        // that screen's timer.
        Run("wait 2.2");
        Assert.True(On("loadingscreen"));
        Assert.False(On("mainmenu"));
        Assert.Equal(new[] { "mainloadind" }, Engine.Banners);
        Run("wait 3");
        Assert.False(On("loadingscreen"));
        Assert.True(On("mainmenu"));
        Assert.Equal(new[] { "main" }, Engine.Banners);
        Assert.Equal("70", Label("coins"));
    }

    /// <summary>
    /// Each row names the opening button, its panel, the banner that goes up with it and the button
    /// that goes back.
    /// </summary>
    [Theory]
    [InlineData("quitpan", "quitpannel", "quit", "onno")]
    [InlineData("settingpannn", "settinpan", "setting", "setingback")]
    [InlineData("shoppan", "shoppannel", "shoppannel", "shopback")]
    [InlineData("freepan", "freepannel", "freepannel", "freeyes")]
    [InlineData("freepan", "freepannel", "freepannel", "freeno")]
    [InlineData("levelpan", "levelunlocpan", "lvlpannel", "levelno")]
    [InlineData("removeaddpan", "removeaddpann", "removeaddpannel", "removeaddno")]
    public void Menu_panel_opens_with_its_banner_and_goes_back_taking_it_down(string open, string panel, string banner, string back)
    {
        ToMenu();
        Run("click " + open);
        Assert.True(On(panel));
        Assert.False(On("mainmenu"));
        Assert.Equal(new[] { banner }, Engine.Banners);
        Run("click " + back);
        Assert.False(On(panel));
        Assert.True(On("mainmenu"));
        Assert.Empty(Engine.Banners);
    }

    [Fact]
    public void Remove_ads_yes_takes_its_banner_down_and_quit_yes_ends_the_game()
    {
        ToMenu();
        Run("click removeaddpan", "click removeaddyes");
        Assert.Empty(Engine.Banners);
        // Application.Quit sets Engine.Quit, so Host.Run returns false after onyes.
        Assert.False(Run("click quitpan", "click onyes"));
        Assert.Contains("quit", Engine.Record);
    }

    [Fact]
    public void Rate_us_and_more_games_open_their_urls()
    {
        ToMenu();
        Run("click rateus", "click more");
        Assert.Equal(2, Engine.Record.Count(r => r.StartsWith("opened https://")));
    }

    [Fact]
    public void Volume_and_music_buttons_store_their_choice()
    {
        ToMenu();
        Run("click volon");
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(1, Pref("V"));
        Run("click voloff");
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(2, Pref("V"));
        // After the clear, the three clicks below record only the two plays of the object named
        // Sound.
        Engine.Record.Clear();
        Run("click settingpannn", "click Mute");
        Assert.Equal(0, Pref("Music"));
        Run("click Unmute");
        Assert.Equal(1, Pref("Music"));
        Assert.Equal(new[] { "played Sound", "played Sound" }, Engine.Record);
    }

    [Fact]
    public void Each_scene_start_applies_the_saved_mute()
    {
        PlayerPrefs.SetInt("V", 1);
        Run("wait 2.2");
        Assert.Equal(0, AudioListener.volume);
        // Setting the volume back to 1 before each scene change makes each 0 read after it come
        // from the new scene.
        AudioListener.volume = 1;
        Run("wait 3", "click onplay", "wait 0.1");
        Assert.Equal(0, AudioListener.volume);
        Run("click Select", "wait 5.1");
        AudioListener.volume = 1;
        // Level buttons are laid out only for levels 2 to 16, so level1 has no Button that could
        // be locked; the wait gives the new scene the frame in which Start runs.
        Run("click level1", "wait 0.1");
        Assert.Equal(0, AudioListener.volume);
        AudioListener.volume = 1;
        Run("click onnext", "wait 0.1");
        Assert.Equal("levelselection", Engine.Scene);
        Assert.Equal(0, AudioListener.volume);
    }

    [Fact]
    public void Finished_rewarded_video_adds_40_coins()
    {
        ToMenu();
        Run("click freepan", "click RwardedVideoButton", "wait 0.1");
        Assert.Contains("shown unity ads video", Engine.Record);
        // The stubbed video reports Finished at once, and prefs start empty, so the coins go from
        // 0 to 40.
        Assert.Equal(40, Pref("Addcoins"));
        Assert.Equal("40", Label("coins"));
        Assert.False(On("NetWorkError"));
    }

    [Fact]
    public void Rewarded_video_with_no_ad_ready_shows_the_network_error_until_ok()
    {
        // With ADS_OFFLINE at 1 no ad reports ready; the stubs read it on every call, and Dispose
        // clears it after the test.
        Environment.SetEnvironmentVariable("ADS_OFFLINE", "1");
        ToMenu();
        Run("click freepan", "click RwardedVideoButton");
        Assert.True(On("NetWorkError"));
        Assert.Equal(0, Pref("Addcoins"));
        Run("click networkok");
        Assert.False(On("NetWorkError"));
    }

    [Fact]
    public void Unlocking_all_levels_takes_200_coins_and_reloads_the_menu()
    {
        PlayerPrefs.SetInt("Addcoins", 230);
        ToMenu();
        Run("click levelpan", "click levelyes", "wait 0.1");
        Assert.Equal(1, Pref("5"));
        // 230 less the 200 price leaves 30.
        Assert.Equal(30, Pref("Addcoins"));
        Assert.True(On("loadingscreen"));
        Assert.Equal(new[] { "mainloadind" }, Engine.Banners);
    }

    [Fact]
    public void Unlocking_with_too_few_coins_shows_the_not_enough_panel()
    {
        // 199 is one coin short of the 200 price, so nothing is taken.
        PlayerPrefs.SetInt("Addcoins", 199);
        ToMenu();
        Run("click levelpan", "click levelyes");
        Assert.True(On("levelyescoin"));
        Assert.Equal(0, Pref("5"));
        Assert.Equal(199, Pref("Addcoins"));
        Run("click levelyesback");
        Assert.False(On("levelyescoin"));
        Assert.True(On("levelunlocpan"));
    }
}
