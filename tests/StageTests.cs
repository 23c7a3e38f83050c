/*
 * Drives a hosted game through scripted commands such as clicks, waits and trigger entries, then
 * checks what the stage scene leaves behind: which objects are active, saved PlayerPrefs values,
 * label text, the banner list, the record of sounds and ads, and Time.timeScale. Each test seeds
 * PlayerPrefs first and then calls ToLevels or ToStage, so the seeded progress is already in place
 * when the menus and the stage read it. Time-based checks bracket a threshold with two waits, one
 * just short of it and one just past it.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 9 to 15: the stage, its coins, hits, finish, pause, magnet and scenery.</summary>
public class StageTests : HostTest
{
    [Fact]
    public void Stage_start_lays_out_the_chosen_stage_and_swaps_in_the_animated_player_after_five_seconds()
    {
        // Marking level 2 complete makes level 3 selectable, and stage 3 must show only its own
        // objects and its own start point.
        PlayerPrefs.SetInt("level2", 1);
        ToLevels();
        Run("click level3", "wait 0.1");
        Assert.True(On("level3object") && On("slide3") && On("plane3"));
        Assert.False(On("levl1object") || On("slide1") || On("plane1"));
        Assert.Equal(Position("level3starting"), Position("player"));
        Assert.DoesNotContain("lvlselload", Engine.Banners);
        // At 4.9 seconds the plain player is still shown. The next 0.3 seconds pass the
        // five-second mark, when it is replaced by the animated one.
        Run("wait 4.8");
        Assert.True(On("player"));
        Assert.False(On("animationplayer"));
        Run("wait 0.3");
        Assert.False(On("player"));
        Assert.True(On("animationplayer"));
    }

    [Fact]
    public void Level_16_starts_stage_16()
    {
        // Level 15 complete unlocks level 16, which reuses scene 1 with plane3, slide1 and the
        // level 1 start point.
        PlayerPrefs.SetInt("level15", 1);
        ToLevels();
        Run("click level16", "wait 0.1");
        Assert.Equal("scene 1", Engine.Scene);
        Assert.Equal(16, Pref("level"));
        Assert.True(On("level16") && On("plane3") && On("slide1"));
        Assert.Equal(Position("level1starting"), Position("player"));
    }

    [Fact]
    public void Coins_are_counted_and_added_to_the_saved_coins_when_the_stage_is_complete()
    {
        // Starting from 5 saved coins and picking up 2 should give 7 saved coins once the finish
        // is reached.
        PlayerPrefs.SetInt("Addcoins", 5);
        ToStage(1);
        Run("enter animationplayer coin1", "enter animationplayer coin2");
        Assert.True(On("partic"));
        Assert.Equal("2", Label("coin"));
        Assert.Equal(2, Engine.Record.Count(r => r == "played coinsSound"));
        // The stage count of 2 is copied to the complete panel label before it is added to the
        // saved total.
        Run("enter animationplayer finish");
        Assert.Equal("2", Label("lvlcoin"));
        Assert.Equal(7, Pref("Addcoins"));
    }

    [Fact]
    public void Each_hit_takes_a_life_and_the_third_fails_the_stage()
    {
        ToStage(1);
        // Two hits hide life1 and life2 and leave life3. Time keeps running and the failed panel
        // stays hidden until the third hit.
        Run("enter animationplayer obstacle", "enter animationplayer obstacle");
        Assert.False(On("life1") || On("life2"));
        Assert.True(On("life3"));
        Assert.Equal("2", Label("hitcount"));
        Assert.Equal(2, Engine.Record.Count(r => r == "played HardelsSound"));
        Assert.False(On("levelfailedpanel"));
        Assert.Equal(1, Time.timeScale);
        // The third hit empties the lives, shows the failed panel with one fail banner and an ad
        // video, and sets timeScale to 0.
        Run("enter animationplayer obstacle");
        Assert.False(On("life3"));
        Assert.True(On("levelfailedpanel"));
        Assert.Equal(new[] { "fail" }, Engine.Banners);
        Assert.Contains("shown unity ads video", Engine.Record);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void Reaching_the_finish_saves_the_level_shows_the_complete_panel_and_stops_time()
    {
        ToStage(1);
        // The record is cleared so that the exact list checked below holds only what the finish
        // itself produced.
        Engine.Record.Clear();
        Run("enter animationplayer finish");
        Assert.Equal(1, Pref("level1"));
        Assert.True(On("levelcompletePanel"));
        Assert.Equal("0", Label("lvlcoin"));
        Assert.Equal(new[] { "compl" }, Engine.Banners);
        Assert.Equal(new[] { "shown unity ads video" }, Engine.Record);
        Assert.Equal(0, Time.timeScale);
        Run("click onnext");
        Assert.Equal("levelselection", Engine.Scene);
        Assert.Empty(Engine.Banners);
    }

    [Fact]
    public void Pause_stops_time_with_one_ad_a_stage_and_resume_goes_on()
    {
        ToStage(1);
        Engine.Record.Clear();
        Run("click pause");
        Assert.Equal(0, Time.timeScale);
        Assert.True(On("resumePanel"));
        Assert.Equal(new[] { "pause" }, Engine.Banners);
        // The water texture offset is read before and after a one-second wait to show that its
        // scrolling stops while time is frozen.
        var offset = Host.Named("water").GetComponent<Renderer>().material.GetTextureOffset("_MainTex");
        Run("wait 1");
        Assert.Equal(offset, Host.Named("water").GetComponent<Renderer>().material.GetTextureOffset("_MainTex"));
        Run("click onresume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(On("resumePanel"));
        Assert.Empty(Engine.Banners);
        // A second pause and resume in the same stage adds no second ad, so the cleared record
        // holds exactly one video entry.
        Run("click pause", "click onresume");
        Assert.Equal(new[] { "shown unity ads video" }, Engine.Record);
        Run("click home");
        Assert.Equal("mainmenu", Engine.Scene);
    }

    [Fact]
    public void Restart_goes_through_the_level_selection_back_into_the_same_stage()
    {
        PlayerPrefs.SetInt("level1", 1);
        ToStage(2);
        // Restart goes back to the level selection with its loading panel and banner. After five
        // seconds it reloads scene 1 with the same stage, level 2.
        Run("click pause", "click onrestart", "wait 0.1");
        Assert.Equal("levelselection", Engine.Scene);
        Assert.True(On("loadingpanel"));
        Assert.Contains("lvlselload", Engine.Banners);
        Run("wait 5");
        Assert.Equal("scene 1", Engine.Scene);
        Run("wait 0.1");
        Assert.True(On("level2object"));
        Assert.Equal(1, Time.timeScale);
        // The first wait lets the animated player appear so it can enter the finish. The last wait
        // checks that, more than five seconds after next, the scene is still the level selection.
        Run("wait 5", "enter animationplayer finish", "click onnext", "wait 5.1");
        Assert.Equal("levelselection", Engine.Scene);
    }

    [Fact]
    public void Magnet_pickup_pulls_the_near_coins_to_the_player_at_15_units_a_second()
    {
        ToStage(1);
        Run("wait 1");
        // coin1 starts at z 130 and has not moved after one second without the magnet.
        Assert.Equal(130, Position("coin1").z);
        Run("enter animationplayer magnetpickup", "wait 1");
        // One second after the pickup, coin1 is at 114.5 and coin2 at 134.5, and coin1's animator
        // is switched off while it is pulled.
        Assert.Equal(114.5, Position("coin1").z, 3);
        Assert.Equal(134.5, Position("coin2").z, 3);
        Assert.False(Host.Named("coin1").GetComponent<Animator>().enabled);
        // coin3 at z 300 lies outside the magnet's reach, so it stays put and keeps animating.
        Assert.Equal(300, Position("coin3").z);
        Assert.True(Host.Named("coin3").GetComponent<Animator>().enabled);
        // Two more seconds are enough for coin1 to reach the player's position.
        Run("wait 2");
        Assert.Equal(Position("player"), Position("coin1"));
    }

    [Fact]
    public void Scenery_scrolls_moves_and_swaps_planes_and_turns_the_pool_on()
    {
        ToStage(1);
        float z = Position("translate").z;
        Run("wait 1");
        // The translate object moves forward 6 units in one second.
        Assert.Equal(z + 6, Position("translate").z, 3);
        // The water offset tracks Time.time, and the mover scrolls the other way at half that
        // speed.
        Assert.Equal(Time.time, Host.Named("water").GetComponent<Renderer>().material.GetTextureOffset("_MainTex").x);
        Assert.Equal(Time.time * -0.5f, Host.Named("mover").GetComponent<Renderer>().material.GetTextureOffset("_MainTex").x);
        // Entering planechanger swaps plane2 for plane, and entering poolon turns the pool on.
        Run("enter animationplayer planechanger", "enter animationplayer poolon");
        Assert.True(On("planechanger.plane"));
        Assert.False(On("planechanger.plane2"));
        Assert.True(On("poolon.pool"));
    }
}
