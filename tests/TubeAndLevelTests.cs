/*
 * Checks the tube selection and level selection scenes by clicking through them and reading active
 * objects, saved PlayerPrefs values, banners, scene names and button state. Each test seeds
 * PlayerPrefs for coins, owned tubes or completed levels before calling ToTubes or ToLevels, so
 * the screen is built from that state.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 7 and 8: the tube choice and the level selection.</summary>
public class TubeAndLevelTests : HostTest
{
    [Fact]
    public void Tube_choice_wraps_around_and_shows_select_for_an_owned_tube_else_buy_and_specs()
    {
        ToTubes();
        // Stepping back from car0 wraps to car3, the last of four. car3 is not owned, so its buy
        // button and specs show instead of select.
        Run("click PreviousCar", "wait 0.1");
        Assert.Equal(new[] { false, false, false, true }, new[] { "car0", "car1", "car2", "car3" }.Select(On));
        Assert.True(On("buy3"));
        Assert.True(On("specs3"));
        Assert.False(On("SelectBtn"));
        // Stepping forward from car3 wraps to car0, which is owned, so select shows and buy is
        // hidden.
        Run("click NextCar", "wait 0.1");
        Assert.True(On("car0"));
        Assert.False(On("buy0"));
        Assert.True(On("SelectBtn"));
        Run("click Menu");
        Assert.Equal("mainmenu", Engine.Scene);
    }

    [Fact]
    public void Tubes_cost_100_150_and_200_coins_and_too_few_buy_nothing()
    {
        PlayerPrefs.SetInt("Addcoins", 449);
        ToTubes();
        // Worked costs: 449 − 100 = 349 for tube 1, then 349 − 150 = 199 for tube 2.
        Run("click NextCar", "wait 0.1", "click UnlockCharacter");
        Assert.Equal(1, Pref("1"));
        Assert.Equal(349, Pref("Addcoins"));
        Assert.False(On("buy1"));
        Assert.True(On("SelectBtn"));
        Run("click NextCar", "wait 0.1", "click UnlockCharacter");
        Assert.Equal(2, Pref("2"));
        Assert.Equal(199, Pref("Addcoins"));
        // Tube 3 costs 200, and 199 coins is one short, so nothing is saved or spent and buy stays
        // shown.
        Run("click NextCar", "wait 0.1", "click UnlockCharacter");
        Assert.Equal(0, Pref("3"));
        Assert.Equal(199, Pref("Addcoins"));
        Assert.True(On("buy3"));
        Assert.False(On("SelectBtn"));
    }

    [Fact]
    public void Selecting_a_tube_stores_it_and_loads_the_level_selection_five_seconds_later()
    {
        // Tube 1 is marked owned so that Select is available on it.
        PlayerPrefs.SetInt("1", 1);
        ToTubes();
        Run("click NextCar", "wait 0.1", "click Select");
        Assert.Equal(1, Pref("CarNo"));
        Assert.True(On("loadingPanel"));
        Assert.Equal(new[] { "levelselload" }, Engine.Banners);
        // Scene changes fall between 4.9 and 5.2 seconds after Select, and the banner then
        // switches from the loading one to the level selection one.
        Run("wait 4.8");
        Assert.Equal("tubeselection", Engine.Scene);
        Run("wait 0.3");
        Assert.Equal("levelselection", Engine.Scene);
        Assert.Equal(new[] { "levelsel" }, Engine.Banners);
    }

    [Fact]
    public void Level_button_stores_the_level_and_starts_the_stage_with_an_interstitial()
    {
        ToLevels();
        // The slide fill is partly done at entry and full after 3.5 seconds.
        Assert.InRange(Host.Named("slide").GetComponent<Image>().fillAmount, 0.01f, 0.99f);
        Run("wait 3.5");
        Assert.Equal(1, Host.Named("slide").GetComponent<Image>().fillAmount, 2);
        Run("click level1");
        Assert.Equal(1, Pref("level"));
        Assert.Equal("scene 1", Engine.Scene);
        Assert.Contains("shown admob interstitial", Engine.Record);
    }

    [Fact]
    public void Level_buttons_and_locks_follow_the_completed_levels()
    {
        // Completing levels 1 and 2 unlocks level 3 but keeps level 4 locked.
        PlayerPrefs.SetInt("level1", 1);
        PlayerPrefs.SetInt("level2", 1);
        ToLevels();
        Assert.True(Host.Named("level3").GetComponent<Button>().interactable);
        Assert.False(On("lock3"));
        Assert.False(Host.Named("level4").GetComponent<Button>().interactable);
        Assert.True(On("lock4"));
        // Clicking a locked level makes the host print an error, and the scene does not change.
        Run("click level4");
        Assert.Contains("error: level4 is locked", Output.ToString());
        Assert.Equal("levelselection", Engine.Scene);
        Run("click back");
        Assert.Equal("mainmenu", Engine.Scene);
    }

    [Fact]
    public void Unlock_all_flag_opens_every_level()
    {
        PlayerPrefs.SetInt("5", 1);
        ToLevels();
        // The "5" flag unlocks every level button from 2 to 16, the fifteen values of
        // Enumerable.Range(2, 15).
        Assert.All(Enumerable.Range(2, 15), n =>
        {
            Assert.True(Host.Named("level" + n).GetComponent<Button>().interactable);
            Assert.False(On("lock" + n));
        });
    }
}
