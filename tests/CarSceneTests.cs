/*
 * xUnit tests that drive the car-select, settings and language menus through the Play harness.
 * Each test builds a Play, runs script lines (tap Class.Method with an optional argument, type,
 * key, wait), then checks which objects are shown, label texts, saved PlayerPrefs and static
 * state. Play.Saved seeds values before the Play that should read them, and keepPrefs: true is
 * passed to that Play. One test starts a local HTTP server on a free loopback port and passes its
 * address as wwwBase, so the sign-in and leaderboard path runs online.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CarSceneTests
{
    /// <summary>
    /// Two right taps from the first car reach Car3, priced 5000 with handling 0.45. Four more
    /// reach the seventh and last car, priced 30000, where the right arrow hides and the left one
    /// shows.
    /// </summary>
    [Fact]
    public void ArrowsStepThroughSevenCarsWithPricesAndStats()
    {
        var play = new Play();
        Assert.False(Play.Shown("LeftArrow"));
        play.Run("tap CarSelect.ArabaDegisSaga\ntap CarSelect.ArabaDegisSaga");
        Assert.Equal("5000", Play.Text("Price"));
        Assert.Equal("Buy", Play.Text("SelectLabel"));
        Assert.True(Play.Shown("Car3"));
        Assert.False(Play.Shown("Car1"));
        Assert.Equal(0.45f, Play.Get<Slider>("HandlingBar").value);
        play.Run("tap CarSelect.ArabaDegisSaga\ntap CarSelect.ArabaDegisSaga\ntap CarSelect.ArabaDegisSaga\ntap CarSelect.ArabaDegisSaga");
        Assert.Equal("30000", Play.Text("Price"));
        Assert.False(Play.Shown("RightArrow"));
        Assert.True(Play.Shown("LeftArrow"));
    }

    /// <summary>
    /// The price must be strictly exceeded. With exactly 5000 the 5000 car is refused, NoMoney
    /// shows and the money stays. With 5001 the car is bought, Car3 is saved as 1 and 5001 - 5000 =
    /// 1 is left.
    /// </summary>
    [Theory]
    [InlineData(5000f, false, 5000f)]
    [InlineData(5001f, true, 1f)]
    public void ACarIsBoughtOnlyWithMoreMoneyThanItsPrice(float money, bool bought, float left)
    {
        Play.Saved(("ToplamPara", money));
        var play = new Play(keepPrefs: true);
        play.Run("tap CarSelect.ArabaDegisSaga\ntap CarSelect.ArabaDegisSaga\ntap CarSelect.SelectCar");
        Assert.Equal(bought ? 1 : 0, PlayerPrefs.GetInt("Car3"));
        Assert.Equal(left, PlayerPrefs.GetFloat("ToplamPara"));
        Assert.Equal(!bought, Play.Shown("NoMoney"));
        Assert.Equal(bought ? "Select Car" : "Buy", Play.Text("SelectLabel"));
    }

    /// <summary>
    /// The first car is owned in a fresh Play, so selecting it opens LevelMenu in place of CarMenu,
    /// and CarBack returns to CarMenu.
    /// </summary>
    [Fact]
    public void AnOwnedCarGoesOnToLevelChoice()
    {
        var play = new Play();
        play.Run("tap CarSelect.SelectCar");
        Assert.True(Play.Shown("LevelMenu"));
        Assert.False(Play.Shown("CarMenu"));
        play.Run("tap CarSelect.CarBack");
        Assert.True(Play.Shown("CarMenu"));
    }

    /// <summary>
    /// Each refused purchase of the 5000 car shows NoMoney over CarPanel, and each video pays 1000,
    /// so the money goes 1000, 2000, 3000. A fourth WatchVideo tap pays nothing. The next refusal
    /// shows NoMoneyNoVideo in place of NoMoney, and Escape closes it.
    /// </summary>
    [Fact]
    public void ThePromptPaysForThreeVideosThenOffersNone()
    {
        var play = new Play();
        play.Run("tap CarSelect.ArabaDegisSaga\ntap CarSelect.ArabaDegisSaga");
        for (int i = 1; i <= 3; i++)
        {
            play.Run("tap CarSelect.SelectCar");
            Assert.True(Play.Shown("NoMoney"));
            Assert.False(Play.Shown("CarPanel"));
            play.Run("tap CarSelect.WatchVideo");
            Assert.Equal(1000f * i, PlayerPrefs.GetFloat("ToplamPara"));
        }
        play.Run("tap CarSelect.WatchVideo\ntap CarSelect.SelectCar");
        Assert.Equal(3000f, PlayerPrefs.GetFloat("ToplamPara"));
        Assert.True(Play.Shown("NoMoneyNoVideo"));
        Assert.False(Play.Shown("NoMoney"));
        play.Run("key escape");
        Assert.False(Play.Shown("NoMoneyNoVideo"));
    }

    /// <summary>
    /// Unlike the prompt's three, four rounds of opening the free-money menu and watching each pay
    /// 1000, for 4000 saved and shown. The menu is closed at the end.
    /// </summary>
    [Fact]
    public void TheFreeMoneyMenuPaysEveryVideo()
    {
        var play = new Play();
        for (int i = 0; i < 4; i++) play.Run("tap CarSelect.FreeMoneyActive\ntap CarSelect.FreeMoneyIzle");
        Assert.Equal(4000f, PlayerPrefs.GetFloat("ToplamPara"));
        Assert.Equal("4000", Play.Text("Money"));
        Assert.False(Play.Shown("FreeMoneyMenu"));
    }

    /// <summary>
    /// After one right tap the chosen car is index 1. Mavi gives carMaterial[1] the colour
    /// colors[1] while car 0's material stays white. The unknown name Mor changes nothing, and a
    /// second CarPaintPanel tap brings the stats panel back.
    /// </summary>
    [Fact]
    public void PaintTintsTheChosenCarsMaterialAndIgnoresUnknownColours()
    {
        var play = new Play();
        var car = Play.Script<CarSelect>();
        play.Run("tap CarSelect.ArabaDegisSaga\ntap CarSelect.CarPaintPanel");
        Assert.True(Play.Shown("PaintPanel"));
        Assert.False(Play.Shown("StatsPanel"));
        play.Run("tap CarSelect.CarColor Mavi");
        Assert.Equal(car.colors[1], car.carMaterial[1].color);
        Assert.Equal(Color.white, car.carMaterial[0].color);
        play.Run("tap CarSelect.CarColor Mor\ntap CarSelect.CarPaintPanel");
        Assert.Equal(car.colors[1], car.carMaterial[1].color);
        Assert.True(Play.Shown("StatsPanel"));
    }

    /// <summary>
    /// With no wwwBase the connection check fails, so baglantiDurumu stays false, the leaderboard
    /// button is hidden and the Google Play state stays disconnected.
    /// </summary>
    [Fact]
    public void OfflineTheLeaderboardButtonsAreHidden()
    {
        new Play();
        Assert.False(CarSelect.baglantiDurumu);
        Assert.False(Play.Shown("LeaderboardButton1"));
        Assert.Equal(GPConnectionState.STATE_DISCONNECTED, GooglePlayConnection.state);
    }

    [Fact]
    public void OnlineTheCheckSignsInAndTheNextVisitPostsTheBestScores()
    {
        // Port 0 lets the system choose a free port. It is released at once so that HttpListener
        // can take it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        using var server = new HttpListener();
        server.Prefixes.Add("http://127.0.0.1:" + port + "/");
        server.Start();
        // The server answers every request with 200. When the listener is disposed at the end of
        // the test, GetContext throws and the loop returns.
        Task.Run(() =>
        {
            while (server.IsListening)
            {
                try { var c = server.GetContext(); c.Response.StatusCode = 200; c.Response.Close(); } catch (Exception) { return; }
            }
        });
        // A saved best of 1234.9 is shown as 1234, and the same whole number reaches the
        // leaderboard.
        Play.Saved(("BestScore1", 1234.9f));
        var play = new Play(keepPrefs: true, wwwBase: "http://127.0.0.1:" + port);
        Assert.True(CarSelect.baglantiDurumu);
        Assert.Equal(GPConnectionState.STATE_CONNECTED, GooglePlayConnection.state);
        Assert.Equal("1234", Play.Text("BestScore1"));
        // After a level is played and the main menu returns to CarSelect, the scores are posted.
        // Board 2 reports 0 rather than "no score", so a 0 was submitted for it.
        play.Run("tap LevelSelect.FreeDriftGit 2\nwait 1\ntap GameController.MainMenu\nwait 0.5\ntap CarSelect.SelectCar");
        Assert.True(Play.Shown("LeaderboardButton1"));
        Assert.Contains("leaderboard YOUR_LEADERBOARD_ID_1: 1234", play.Run("tap FreeDriftCode.ShowScore 1"));
        Assert.Contains("YOUR_LEADERBOARD_ID_2: 0", play.Run("tap FreeDriftCode.ShowScore 2"));
    }

    /// <summary>
    /// The first volume tap mutes, labels the switch Off and saves Off, and the second tap restores
    /// volume 1. The typed nickname is saved. On the main screen Escape opens and then closes
    /// ExitDialog. With settings open, Escape closes them without opening the dialog. ExitGame
    /// raises Engine.QuitRequested.
    /// </summary>
    [Fact]
    public void SoundNicknameAndTheBackKeyInSettings()
    {
        var play = new Play();
        play.Run("tap CarSelectSetting.VolumeOnOff");
        Assert.Equal("Off", Play.Text("VolumeSwitch"));
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("Off", PlayerPrefs.GetString("SesKayit"));
        play.Run("tap CarSelectSetting.VolumeOnOff");
        Assert.Equal(1f, AudioListener.volume);
        play.Run("tap CarSelectSetting.ChangeNickName\ntype Deniz\ntap CarSelectSetting.Change");
        Assert.Equal("Deniz", PlayerPrefs.GetString("PlayerIsim"));
        play.Run("key escape");
        Assert.True(Play.Shown("ExitDialog"));
        play.Run("key escape");
        Assert.False(Play.Shown("ExitDialog"));
        play.Run("tap CarSelectSetting.SettingButton\nkey escape");
        Assert.False(Play.Shown("SettingsPanel"));
        Assert.False(Play.Shown("ExitDialog"));
        play.Run("tap CarSelectSetting.ExitGame");
        Assert.True(Engine.QuitRequested);
    }

    /// <summary>
    /// With Dil set to Chinese the sound setting is saved as the Chinese label. A fresh Play
    /// reading that value still mutes the sound and colours the switch red.
    /// </summary>
    [Fact]
    public void AChineseSoundSettingIsReadAfterARestart()
    {
        Play.Saved(("Dil", "Chinese"));
        new Play(keepPrefs: true).Run("tap CarSelectSetting.VolumeOnOff");
        Assert.Equal("关闭", PlayerPrefs.GetString("SesKayit"));
        new Play(keepPrefs: true);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(Color.red, Play.Get<Text>("VolumeSwitch").color);
    }

    /// <summary>
    /// From English (sprite 3) each tap steps on: Chinese (sprite 9, speed label 速度), then Turkish
    /// (Hiz, Ayarlar), then French (sprite 4).
    /// </summary>
    [Fact]
    public void TheLanguageButtonCyclesAndRelabelsTheMenu()
    {
        var play = new Play();
        var menu = Play.Script<MenuPaket>();
        Assert.Same(menu.dilResim[3], menu.dilAnaResim.sprite);
        play.Run("tap MenuPaket.DilDegis");
        Assert.Equal("Chinese", PlayerPrefs.GetString("Dil"));
        Assert.Same(menu.dilResim[9], menu.dilAnaResim.sprite);
        Assert.Equal("速度", Play.Text("SpeedLabel"));
        play.Run("tap MenuPaket.DilDegis");
        Assert.Equal("Turkish", PlayerPrefs.GetString("Dil"));
        Assert.Equal("Hiz", Play.Text("SpeedLabel"));
        Assert.Equal("Ayarlar", Play.Text("SettingsLabel"));
        play.Run("tap MenuPaket.DilDegis");
        Assert.Equal("French", PlayerPrefs.GetString("Dil"));
        Assert.Same(menu.dilResim[4], menu.dilAnaResim.sprite);
    }

    /// <summary>
    /// A tap from Italian goes to English and restores exactly the labels a fresh Play shows.
    /// Russian is treated as unlisted and steps on to Chinese.
    /// </summary>
    [Fact]
    public void FromItalianTheButtonRestoresTheEnglishLabelsAndAnUnlistedLanguageStepsOn()
    {
        new Play();
        var english = MenuLabels();
        Play.Saved(("Dil", "Italian"));
        new Play(keepPrefs: true).Run("tap MenuPaket.DilDegis");
        Assert.Equal("English", PlayerPrefs.GetString("Dil"));
        Assert.Equal(english, MenuLabels());
        Play.Saved(("Dil", "Russian"));
        new Play(keepPrefs: true).Run("tap MenuPaket.DilDegis");
        Assert.Equal("Chinese", PlayerPrefs.GetString("Dil"));
    }

    /// <summary>
    /// Takes every public MenuPaket field, keeps the Text ones (spreading Text arrays out), drops
    /// nulls and fields of other types, and returns their texts in the order GetFields gives, so
    /// two calls compare label by label.
    /// </summary>
    static string[] MenuLabels()
    {
        var menu = Play.Script<MenuPaket>();
        return typeof(MenuPaket).GetFields().Select(f => f.GetValue(menu)).SelectMany(v => v as Text[] ?? new[] { v as Text })
            .Where(t => t != null).Select(t => t.text).ToArray();
    }
}
