/*
 * Checks the level-select screen: career and free panels, level prices and rewards, the
 * out-of-money prompt with its video grants, lost-zone warnings, control-mode and country paging,
 * and free-drift pages. Tests start either from a fresh Play, which clears prefs and saves a
 * nickname, or through With, which seeds prefs first. Assertions read pref values, shown objects
 * and label texts after each batch of taps.
 */
using UnityEngine;
using Xunit;

public class LevelChoiceTests
{
    /// <summary>
    /// Wipes all prefs and saves only the given ones, then starts a run that keeps them; Play still
    /// saves its default nickname on top, so the name panel does not block these tests.
    /// </summary>
    static Play With(params (string key, object value)[] saved)
    {
        Play.Saved(saved);
        return new Play(keepPrefs: true);
    }

    [Fact]
    public void TheFirstLevelIsFreeAndLoadsTrackOne()
    {
        var play = new Play();
        play.Run("tap CarSelect.SelectCar\ntap LevelSelect.CareerAc");
        Assert.True(Play.Shown("CareerLevels"));
        Assert.False(Play.Shown("FreeTracks"));
        // Pressing go before a level is chosen only shows the prompt instead of starting a race.
        play.Run("tap LevelSelect.LevelGit");
        Assert.Equal("Level Select!", Play.Text("WarningText"));
        play.Run("tap LevelSelect.LevelSayi 1");
        Assert.Equal("Free", Play.Text("LevelPrice"));
        Assert.Equal("500", Play.Text("LevelReward"));
        play.Run("tap LevelSelect.LevelGit\nwait 0.5");
        // Level one costs nothing, pays 500, and loads scene 2 with the career flag set.
        Assert.Equal(2, Application.loadedLevel);
        Assert.True(Play.Script<GameController>().careerLevel);
    }

    [Theory]
    [InlineData(1, 1, "2000", 2000f)]
    [InlineData(2, 1, "3000", 3000f)]
    [InlineData(7, 0, "5250", 5250f)]
    public void LevelPricesGrowWithTheLevelsScore(int level, int score, string shown, float charged)
    {
        // Worked rows: level 1 at score 1 shows 2000, level 2 at score 1 shows 3000, and level 7
        // at score 0 shows 5250; with 10000 banked, pressing go takes exactly that price, for
        // example leaving 7000 for level 2.
        var play = With(("LevelSayi", 13), ("Level" + level, score), ("ToplamPara", 10000f));
        play.Run("tap LevelSelect.LevelSayi " + level);
        Assert.Equal(shown, Play.Text("LevelPrice"));
        play.Run("tap LevelSelect.LevelGit");
        Assert.Equal(10000f - charged, PlayerPrefs.GetFloat("ToplamPara"));
    }

    [Fact]
    public void ShortOfMoneyTheLevelPromptOffersVideosThreeTimes()
    {
        var play = With(("LevelSayi", 3));
        play.Run("tap CarSelect.SelectCar\ntap LevelSelect.LevelSayi 4");
        // No money is seeded, so level 4 cannot be paid for; each of the first three video taps
        // adds 1000, for a total of 1000, 2000 and 3000.
        for (int i = 1; i <= 3; i++)
        {
            play.Run("tap LevelSelect.LevelGit");
            Assert.True(Play.Shown("LevelNoMoney"));
            play.Run("tap LevelSelect.WatcgVideo");
            Assert.Equal(1000f * i, PlayerPrefs.GetFloat("ToplamPara"));
        }
        // A fourth video tap adds nothing, the prompt switches to its no-video form, and scene 1
        // stays loaded.
        play.Run("tap LevelSelect.WatcgVideo\ntap LevelSelect.LevelGit");
        Assert.Equal(3000f, PlayerPrefs.GetFloat("ToplamPara"));
        Assert.True(Play.Shown("LevelNoMoneyNoVideo"));
        Assert.Equal(1, Application.loadedLevel);
    }

    [Theory]
    [InlineData(3, "You lost zone 1. you should get It back!", 1)]
    [InlineData(14, "You lost zone 12. You should get It back!", 12)]
    public void ALostZoneIsFlaggedSelectedAndSaved(int lastLevel, string warning, int zone)
    {
        // Worked rows: SonLevelSayisi 3 flags zone 1 and 14 flags zone 12; the zone's
        // KaybedilenBolge pref becomes 1, levelSayiAc becomes zone + 2, the zone's image at index
        // zone - 1 turns red, and the warning names the zone.
        var play = With(("LevelSayi", 13), ("SonLevelSayisi", lastLevel));
        Assert.Equal(1, PlayerPrefs.GetInt("KaybedilenBolge" + zone));
        Assert.Equal(zone + 2, LevelSelect.levelSayiAc);
        Assert.Equal(Color.red, Play.Script<LevelSelect>().levelImage[zone - 1].color);
        Assert.Equal(warning, Play.Text("WarningText"));
    }

    [Fact]
    public void WithTwoLostZonesOnlyTheirButtonsStayClickable()
    {
        // With zones 2 and 4 flagged, only the buttons at indices 1 and 3 stay enabled, and one
        // general warning replaces the per-zone text.
        With(("LevelSayi", 5), ("KaybedilenBolge2", 1), ("KaybedilenBolge4", 1));
        var level = Play.Script<LevelSelect>();
        Assert.Equal("You should get back the lost zone!", Play.Text("WarningText"));
        Assert.True(level.butonAC[1].enabled);
        Assert.True(level.butonAC[3].enabled);
        Assert.False(level.butonAC[0].enabled);
        Assert.False(level.butonAC[2].enabled);
    }

    [Fact]
    public void ControlModeAndCountryPages()
    {
        var play = new Play();
        play.Run("tap CarSelect.SelectCar\ntap LevelSelect.GmCon");
        Assert.True(Play.Shown("ControlSelection"));
        // Choosing mode 1 stores it in Oynama, which the level scenes read when deciding between
        // tilt and button controls.
        play.Run("tap LevelSelect.Oynama 1");
        Assert.Equal(1, PlayerPrefs.GetInt("Oynama"));
        play.Run("tap LevelSelect.CareerAc\ntap LevelSelect.FreeAc");
        Assert.True(Play.Shown("FreeTracks"));
        play.Run("tap LevelSelect.CareerAc");
        Assert.False(Play.Shown("CountryLeft"));
        // The first country page hides the left arrow; one right tap moves to page 2 and shows it.
        play.Run("tap LevelDegis.LevelSag");
        Assert.True(Play.Shown("Country2"));
        Assert.False(Play.Shown("Country1"));
        Assert.True(Play.Shown("CountryLeft"));
        // Four more right taps reach page 6, where the right arrow is hidden.
        for (int i = 0; i < 4; i++) play.Run("tap LevelDegis.LevelSag");
        Assert.True(Play.Shown("Country6"));
        Assert.False(Play.Shown("CountryRight"));
    }

    [Fact]
    public void FreeDriftPagesShowSavedBestsAndLoadATrackInFreeMode()
    {
        // A saved best of 2500.7 is shown as 2500, so the fraction is dropped rather than rounded.
        var play = With(("BestScore4", 2500.7f));
        play.Run("tap CarSelect.SelectCar\ntap LevelSelect.FreeAc");
        Assert.True(Play.Shown("Track1"));
        Assert.False(Play.Shown("PageLeft"));
        play.Run("tap FreeDriftCode.Saga");
        Assert.Equal("2500", Play.Text("BestScore4"));
        Assert.False(Play.Shown("Track1"));
        Assert.True(Play.Shown("PageLeft"));
        // Free drift on track 4 loads scene 5, clears careerLevel, and shows the timer as 2 : 00.
        play.Run("tap LevelSelect.FreeDriftGit 4\nwait 0.5");
        Assert.Equal(5, Application.loadedLevel);
        Assert.False(Play.Script<GameController>().careerLevel);
        Assert.Equal("2 : 00", Play.Text("Progress"));
    }
}
