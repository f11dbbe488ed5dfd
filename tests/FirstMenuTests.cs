/*
 * Drives the first menu through the Play harness and checks the language, nickname, sound and
 * music behaviour seen on a first or later start. Each test either starts from cleared prefs or
 * seeds them with Play.Saved and then starts with keepPrefs, so a later run sees what an earlier
 * one stored. Passing name: null stops the harness from saving a nickname, which leaves the name
 * panel up to the game.
 */
using UnityEngine;
using Xunit;

public class FirstMenuTests
{
    [Theory]
    [InlineData("tr_TR.UTF-8", "Turkish", "Yükleniyor..", "isim Gir!..", "ileri")]
    [InlineData("zh_TW.UTF-8", "Chinese", "载入中", "输入名称", "下一个")]
    public void FirstLaunchSavesTheDeviceLanguageAndLabelsFollowIt(string lang, string saved, string loading, string name, string next)
    {
        // With name null the harness saves no nickname and skips its half-second wait, so the
        // labels are read straight after startup, with LANG carrying the device locale.
        var play = new Play(lang: lang, name: null);
        var screen = play.Run("show");
        Assert.Contains("LoadingText: " + loading, screen);
        Assert.Contains("NamePlaceholder: " + name, screen);
        Assert.Contains("NextLabel: " + next, screen);
        // The pref must hold the English language name from the second column, not the locale
        // string.
        Assert.Equal(saved, PlayerPrefs.GetString("Dil"));
    }

    [Fact]
    public void ASavedLanguageOutlivesAnotherDeviceLanguage()
    {
        Play.Saved(("Dil", "French"));
        // keepPrefs keeps the seeded French choice, and the German locale must not replace it or
        // its labels.
        new Play(lang: "de_DE.UTF-8", name: null, keepPrefs: true);
        Assert.Equal("Suivant", Play.Text("NextLabel"));
        Assert.Equal("French", PlayerPrefs.GetString("Dil"));
    }

    [Fact]
    public void AnUnlistedDeviceLanguageIsSavedByNameAndKeepsTheSceneTexts()
    {
        new Play(lang: "ja_JP.UTF-8", name: null);
        Assert.Equal("Japanese", PlayerPrefs.GetString("Dil"));
        // The unlisted locale is still saved by name, but the next label keeps the scene's English
        // text.
        Assert.Equal("Next", Play.Text("NextLabel"));
    }

    [Fact]
    public void NicknameIsSavedAndCarSceneLoadsWithTheProgressBar()
    {
        var play = new Play(name: null);
        // A 0.03-second wait lands mid-load, so the bar's fill must sit strictly between empty and
        // full; one more second lets CarScene finish loading.
        play.Run("type Ayla\ntap FirstMenu.IsimGirNext\nwait 0.03");
        var bar = Play.Get<UnityEngine.UI.Image>("LoadBar");
        Assert.InRange(bar.fillAmount, 0.01f, 0.99f);
        Assert.Contains("scene: CarScene", play.Run("wait 1\nshow"));
        Assert.Equal("Ayla", PlayerPrefs.GetString("PlayerIsim"));
    }

    [Fact]
    public void ASavedNameSkipsTheNamePanel()
    {
        Play.Saved(("PlayerIsim", "Ayla"));
        var play = new Play(name: null, keepPrefs: true);
        Assert.False(Play.Shown("NamePanel"));
        Assert.Contains("scene: CarScene", play.Run("wait 1\nshow"));
    }

    [Fact]
    public void AnEmptyNameIsSavedEmptySoTheNextStartAsksAgain()
    {
        var play = new Play(name: null);
        // A bare type line enters nothing, so an empty string is stored, and a second start with
        // kept prefs must show the name panel again.
        play.Run("type\ntap FirstMenu.IsimGirNext\nwait 1");
        Assert.Equal("", PlayerPrefs.GetString("PlayerIsim"));
        new Play(name: null, keepPrefs: true);
        Assert.True(Play.Shown("NamePanel"));
    }

    [Theory]
    [InlineData("Off", 0f)]
    [InlineData("", 0.6f)]
    public void TheSavedSoundSettingIsApplied(string saved, float volume)
    {
        // Per the rows, a saved Off gives volume 0 and an empty saved value gives 0.6.
        Play.Saved(("SesKayit", saved));
        new Play(name: null, keepPrefs: true);
        Assert.Equal(volume, AudioListener.volume);
    }

    [Fact]
    public void OneMusicObjectIsKeptAcrossScenes()
    {
        var play = new Play();
        var music = GameObject.Find("sound");
        Assert.NotNull(music);
        // Reloading scene 0 reruns startup; the original music object must survive and no second
        // one may appear.
        Application.LoadLevel(0);
        play.Run("wait 0.1");
        Assert.Same(music, GameObject.Find("sound"));
        Assert.Single(Engine.Objects, o => o.name == "sound");
    }
}
