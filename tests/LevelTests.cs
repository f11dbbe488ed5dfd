/*
 * Plays whole races and free-drift runs through the harness and checks car spawning, the
 * countdown, scoring, ranking, payouts, progress, failure rules, the pause flow, controls and
 * small helper scripts. Level seeds money, won levels and language, taps from the car scene into a
 * career level or free track, and waits five seconds before returning. Field, SetField and Call
 * use reflection so a test can plant scores and call the car script's own finish, ranking and
 * trigger methods directly.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    /// <summary>Starts career level n (or free drift on track n) from the car scene and waits for GO.</summary>
    static Play Level(int n, bool free = false, float money = 0, int levelsWon = 0, string language = "English")
    {
        Play.Saved(("ToplamPara", money), ("LevelSayi", levelsWon), ("Dil", language));
        var play = new Play(keepPrefs: true);
        // Free mode taps straight into the track; career mode first selects the level and then
        // presses go.
        play.Run(free ? "tap LevelSelect.FreeDriftGit " + n : "tap LevelSelect.LevelSayi " + n + "\ntap LevelSelect.LevelGit");
        play.Run("wait 5");
        return play;
    }

    /// <summary>
    /// Finds the field whether public or not; an unknown name makes GetField return null, so the
    /// call throws.
    /// </summary>
    static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
    static void SetField(object o, string name, object value) => o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
    /// <summary>
    /// Only non-public instance methods are searched, so Call cannot reach a public method.
    /// </summary>
    static void Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);

    [Fact]
    public void TheChosenCarIsSpawnedFollowedAndStartedByTheCountdown()
    {
        // Car3 is seeded to 1 and two right taps reach it, so the spawned object must be
        // PlayerCar3 and be the camera's target.
        Play.Saved(("Car3", 1));
        var play = new Play(keepPrefs: true);
        play.Run("tap CarSelect.ArabaDegisSaga\ntap CarSelect.ArabaDegisSaga\ntap CarSelect.SelectCar\ntap LevelSelect.LevelSayi 1\ntap LevelSelect.LevelGit\nwait 0.5");
        var game = Play.Script<GameController>();
        Assert.Equal("PlayerCar3", game.playerObj.name);
        Assert.Same(game.playerObj.transform, CameraFollow.target);
        var car = game.playerObj.transform;
        var camera = GameObject.Find("Camera").transform.position;
        // The camera is projected to the car's height to isolate the horizontal gap, which must be
        // 6 units, while it sits 2.5 units above; both are checked to two decimals.
        Assert.Equal(6f, Vector3.Distance(new Vector3(camera.x, car.position.y, camera.z), car.position), 2);
        Assert.Equal(2.5f, camera.y - car.position.y, 2);
        var shown = new List<string>();
        // Samples every 0.2 seconds for at most 6 seconds while the label is shown, recording each
        // new text once; oyunBaslar must be true exactly when GO! is displayed, and the label
        // first reads empty before 3, 2, 1.
        for (int i = 0; i < 30 && Play.Shown("Go"); i++)
        {
            if (!shown.Contains(Play.Text("Go"))) shown.Add(Play.Text("Go"));
            Assert.Equal(Play.Text("Go") == "GO!", GameController.oyunBaslar);
            play.Run("wait 0.2");
        }
        Assert.Equal(new[] { "", "3", "2", "1", "GO!" }, shown);
    }

    [Fact]
    public void ACareerRaceWonPaysAndSavesProgress()
    {
        var play = Level(1);
        play.Run("drive 20 9");
        int last = 0;
        bool table = false;
        // Up to 40 seconds in half-second steps: the percentage, read after stripping '%' and
        // spaces, must never drop and must end above 90, and the ranking table must appear at some
        // point.
        for (int i = 0; i < 80 && !Play.Shown("FinishMenu"); i++)
        {
            play.Run("wait 0.5");
            table |= Play.Shown("BirinciIsim");
            if (Play.Shown("Progress")) Assert.True(int.Parse(Play.Text("Progress").TrimStart('%', ' ')) >= last);
            if (Play.Shown("Progress")) last = int.Parse(Play.Text("Progress").TrimStart('%', ' '));
        }
        Assert.True(table);
        Assert.True(last > 90);
        Assert.Equal("You Win", Play.Text("WinText"));
        // Money started at 0, so the total and the banked amount both equal drift money plus the
        // 500 reward; Level1, SonLevelSayisi and LevelSayi all become 1.
        float drift = float.Parse(Play.Text("DriftMoney"));
        Assert.Equal("500", Play.Text("WinMoney"));
        Assert.Equal((drift + 500).ToString(), Play.Text("TotalMoney"));
        Assert.Equal(drift + 500, PlayerPrefs.GetFloat("ToplamPara"), 0);
        Assert.True(drift > 0);
        Assert.Equal(1, PlayerPrefs.GetInt("Level1"));
        Assert.Equal(1, PlayerPrefs.GetInt("SonLevelSayisi"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelSayi"));
    }

    [Fact]
    public void ARaceWithoutDriftIsLostAndPaysNothing()
    {
        var play = Level(1);
        // Thirty-five seconds of driving without slip loses the race, pays nothing, and leaves
        // LevelSayi at 0.
        play.Run("drive 20 0\nwait 35");
        Assert.Equal("You Lost", Play.Text("WinText"));
        Assert.Equal("0", Play.Text("TotalMoney"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("ToplamPara"));
        Assert.Equal(0, PlayerPrefs.GetInt("LevelSayi"));
    }

    [Fact]
    public void AWinPaysTheRewardTimesTheWinsAndLevelSayiOnlyGrows()
    {
        // Level1 is preset to 2 and car 6 chosen before the restart; the replayed win pays 4500
        // and raises Level1 to 3, while LevelSayi stays at 5 instead of being lowered.
        var play = Level(1, money: 100000, levelsWon: 5);
        PlayerPrefs.SetInt("Level1", 2);
        CarSelect.secilenArabaNo = 6;
        play.Run("tap GameController.Restart\nwait 5\ndrive 20 9\nwait 35");
        Assert.Equal("4500", Play.Text("WinMoney"));
        Assert.Equal(3, PlayerPrefs.GetInt("Level1"));
        Assert.Equal(5, PlayerPrefs.GetInt("LevelSayi"));
    }

    [Fact]
    public void ATieWithARivalIsNoWin()
    {
        Level(1);
        var car = Play.Script<CarOzellik>();
        // Equal scores of 100 finish the race without a win; 100.5 against 100 wins, so the player
        // must be strictly ahead.
        SetField(car, "me", 100f);
        SetField(car, "player1", 100f);
        Call(car, "Finish");
        Assert.True(car.finish);
        Assert.False(car.winGame);
        SetField(car, "me", 100.5f);
        Call(car, "Finish");
        Assert.True(car.winGame);
    }

    [Fact]
    public void WithRivalOneFirstAndRivalThreeSecondTheTableIsInOrder()
    {
        Level(1);
        var car = Play.Script<CarOzellik>();
        // Rival scores 300, 100 and 200 with the player at 50 must be listed as rival 1, rival 3,
        // rival 2, then the player's nickname in green.
        SetField(car, "player1", 300f);
        SetField(car, "player2", 100f);
        SetField(car, "player3", 200f);
        SetField(car, "me", 50f);
        Call(car, "SiralamaHesaplama");
        Assert.Equal(new[] { Field(car, "isim1"), Field(car, "isim3"), Field(car, "isim2"), "Ayla" },
            new object[] { Play.Text("BirinciIsim"), Play.Text("IkinciIsim"), Play.Text("UcuncuIsim"), Play.Text("DorduncuIsim") });
        Assert.Equal(new[] { "300", "200", "100", "50" }, new[] { Play.Text("Birinci"), Play.Text("Ikinci"), Play.Text("Ucuncu"), Play.Text("Dorduncu") });
        Assert.Equal(Color.green, Play.Get<Text>("DorduncuIsim").color);
    }

    [Theory]
    [InlineData("Puan")]
    [InlineData("finish")]
    public void DriftBankedAtACheckpointOrTheFinishIsNotBankedAgainOnTheRoad(string tag)
    {
        var play = Level(1);
        var car = Play.Script<CarOzellik>();
        // A gate tagged Puan or finish banks the pending 50 into me; a second later me is still
        // 50, so the same drift is not counted twice.
        var gate = new GameObject("Gate") { tag = tag }.AddComponent<BoxCollider>();
        car.driftScore = 50f;
        Call(car, "OnTriggerEnter", gate);
        play.Run("wait 1");
        Assert.Equal(50f, car.me);
    }

    [Fact]
    public void TheLongTracksPercentageNeverJumpsBack()
    {
        // Level 3 takes the long-road path; over up to 40 seconds the percentage must rise by at
        // most 2 per tenth of a second and stop at exactly 99.
        var play = Level(3, money: 10000, levelsWon: 2);
        Assert.True(Play.Script<GameController>().yolUzun);
        play.Run("drive 20 9");
        int last = 0;
        for (int i = 0; i < 400 && last < 99; i++)
        {
            play.Run("wait 0.1");
            int now = int.Parse(Play.Text("Progress").TrimStart('%', ' '));
            Assert.True(now >= last, now + " after " + last);
            Assert.True(now - last <= 2, now + " after " + last);
            last = now;
        }
        Assert.Equal(99, last);
    }

    [Fact]
    public void SevenSecondsTheWrongWayEndTheRunAndTurningBackResetsTheAllowance()
    {
        var play = Level(1);
        // Six seconds the wrong way shows the warning image; turning back for 0.2 s and then going
        // wrong way for six more seconds must not end the run, because the allowance restarted,
        // but 1.5 s more crosses seven seconds, shows the game-over menu and stops time.
        play.Run("drive 20 0\nwait 1\nturn\nwait 6");
        Assert.True(Play.Get<Image>("TersImage").enabled);
        play.Run("drive 20 0\nwait 0.2\nturn\nwait 6");
        Assert.False(Play.Shown("GameOverMenu"));
        play.Run("wait 1.5");
        Assert.True(Play.Shown("GameOverMenu"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void FallingOffTheRoadEndsTheRun()
    {
        var play = Level(1);
        // Falling after two seconds of driving must end the run within a second.
        play.Run("drive 20 9\nwait 2\nfall\nwait 1");
        Assert.True(Play.Shown("GameOverMenu"));
        Assert.Equal("Game Over", Play.Text("GameOverLabel"));
    }

    [Theory]
    [InlineData(false, 9f, 3.5f, "2x", true)]
    [InlineData(false, 9f, 12.5f, "6x", true)]
    [InlineData(false, 7.5f, 2.5f, "2x", true)]
    [InlineData(false, 6f, 1f, "", false)]
    [InlineData(true, 9f, 5.5f, "3x", true)]
    [InlineData(true, 6f, 1f, "", false)]
    public void DriftingOffTheGroundBuildsMultipliersAndSmoke(bool free, float slide, float seconds, string multiplier, bool smoke)
    {
        // The car is lifted 30 units while sliding. Worked career rows: slide 9 gives 2x after 3.5
        // s and 6x after 12.5 s, slide 7.5 gives 2x after 2.5 s, and slide 6 gives no multiplier
        // and no smoke; in free mode, slide 9 gives 3x after 5.5 s.
        var play = Level(1, free);
        var car = Play.Script<CarOzellik>();
        play.Run("drive 0 " + slide);
        car.transform.position = new Vector3(0, 30, 0);
        play.Run("wait " + seconds);
        Assert.Equal(multiplier, Play.Text("Multiplier"));
        Assert.Equal(smoke, car.duman[0].emit);
        Assert.True(car.driftScore > 0);
        float pending = car.driftScore;
        // Moving the car onto the first road point must bank at least the pending score into me
        // and lower driftScore.
        car.transform.position = Play.Script<GameController>().yolMesafe[0].position;
        play.Run("wait 0.1");
        Assert.True(car.me >= pending);
        Assert.True(car.driftScore < pending);
    }

    [Fact]
    public void FreeDriftRunsTwoMinutesThenPaysAQuarterAndSavesAndPostsTheBest()
    {
        var play = Level(1, free: true);
        // Connecting and setting baglantiDurumu before the run makes the finished score appear on
        // the leaderboard read at the end.
        GooglePlayConnection.instance.connect();
        CarSelect.baglantiDurumu = true;
        play.Run("drive 15 9\nwait 5");
        // After five seconds of driving the two-minute timer reads 1:54 in green; 107 seconds
        // later it is red with the last-seconds banner, and 13 more end the run.
        Assert.Equal("1:54", Play.Text("Progress"));
        Assert.Equal(Color.green, Play.Get<Text>("Progress").color);
        play.Run("wait 107");
        Assert.Equal(Color.red, Play.Get<Text>("Progress").color);
        Assert.True(Play.Shown("LastSeconds"));
        play.Run("wait 13");
        Assert.True(Play.Shown("FreeResultMenu"));
        int score = int.Parse(Play.Text("Score"));
        Assert.True(score > 1000);
        // The payout is a quarter of the score by integer division, for example 4003 pays 1000;
        // with no earlier best, the score is saved as BestScore1 and banked.
        Assert.Equal((score / 4).ToString(), Play.Text("Money"));
        Assert.Equal(score, (int)PlayerPrefs.GetFloat("BestScore1"));
        Assert.Equal(score / 4, (int)PlayerPrefs.GetFloat("ToplamPara"));
        GooglePlayManager.instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID_1");
        Assert.Contains("YOUR_LEADERBOARD_ID_1: " + score, play.Run(""));
    }

    [Fact]
    public void AnUnbeatenBestIsKept()
    {
        var play = Level(1, free: true);
        // A best of 1e6 is not beaten in this run, so it stays unchanged and the best label stays
        // white.
        PlayerPrefs.SetFloat("BestScore1", 1e6f);
        play.Run("drive 15 9\nwait 121");
        Assert.True(Play.Shown("FreeResultMenu"));
        Assert.Equal(1e6f, PlayerPrefs.GetFloat("BestScore1"));
        Assert.Equal(Color.white, Play.Get<Text>("BestLabel").color);
    }

    [Fact]
    public void PauseResumeRestartAndMainMenu()
    {
        var play = Level(1);
        // Escape sets timeScale to 0, so a one-second wait leaves Time.time unchanged until Resume
        // lets it run again.
        play.Run("key escape");
        Assert.True(Play.Shown("PauseMenu"));
        Assert.Equal(0f, Time.timeScale);
        float time = Time.time;
        play.Run("wait 1");
        Assert.Equal(time, Time.time);
        play.Run("tap GameController.Resume\nwait 1");
        Assert.False(Play.Shown("PauseMenu"));
        Assert.True(Time.time > time);
        var car = Play.Script<GameController>().playerObj;
        // Before the restart, SesKayit is given a value other than Off; after resuming, the volume
        // must be 0.6.
        PlayerPrefs.SetString("SesKayit", "开放");
        // Restart reloads scene 2 with a new car object and timeScale back at 1; MainMenu later
        // returns to CarScene.
        play.Run("tap GameController.PauseButon\ntap GameController.Restart\nwait 0.2");
        Assert.Equal(2, Application.loadedLevel);
        Assert.NotSame(car, Play.Script<GameController>().playerObj);
        Assert.Equal(1f, Time.timeScale);
        play.Run("key escape\ntap GameController.Resume\nwait 0.1");
        Assert.Equal(0.6f, AudioListener.volume);
        play.Run("tap GameController.MainMenu\nwait 0.2");
        Assert.Equal("CarScene", Engine.SceneName);
    }

    [Fact]
    public void PressedPedalsShrinkAndTiltModeHidesTheSteeringButtons()
    {
        // A held pedal scales to 1 and returns to 1.1 when released; the steering button shrinks
        // the same way.
        var play = Level(1);
        Assert.True(Play.Shown("ButtonsPanel"));
        Assert.False(Play.Shown("TiltPanel"));
        play.Run("hold Gaz");
        Assert.Equal(1f, Play.Get<RectTransform>("Gaz").localScale.x);
        play.Run("release Gaz\nhold Sol");
        Assert.Equal(1.1f, Play.Get<RectTransform>("Gaz").localScale.x);
        Assert.Equal(1f, Play.Get<RectTransform>("Sol").localScale.x);
        // With Oynama 1 the restarted level shows the tilt panel instead of the buttons, and the
        // brake still shrinks when held.
        PlayerPrefs.SetInt("Oynama", 1);
        play.Run("tap GameController.Restart\nwait 0.2");
        Assert.True(Play.Shown("TiltPanel"));
        Assert.False(Play.Shown("ButtonsPanel"));
        play.Run("hold Fren\nwait 0.2");
        Assert.Equal(1f, Play.Get<RectTransform>("Fren").localScale.x);
    }

    [Fact]
    public void LevelTextsFollowTheSavedLanguage()
    {
        // Turkish saved in Dil switches the pause, resume and time-up labels inside the level.
        Level(1, language: "Turkish");
        Assert.Equal("Tekrar Oyna", Play.Text("PauseMenuRestart"));
        Assert.Equal("Devam", Play.Text("ResumeLabel"));
        Assert.Equal("Süre doldu", Play.Text("TimeUpLabel"));
    }

    [Fact]
    public void FarRoadPiecesAreHidden()
    {
        Level(1);
        var roads = Play.Script<UzakYolKapa>();
        var car = Play.Script<GameController>().playerObj.transform.position;
        // From index 1 upward, each road mesh must be enabled only when its anchor is within
        // mesafeKacOlmali of the car; index 0 is not checked, and at least one mesh must be hidden
        // and one shown.
        for (int i = 1; i < roads.yolMesh.Length; i++)
            Assert.Equal(Vector3.Distance(car, roads.yolunYeri[i].position) <= roads.mesafeKacOlmali, roads.yolMesh[i].enabled);
        Assert.Contains(roads.yolMesh, r => !r.enabled);
        Assert.Contains(roads.yolMesh, r => r.enabled);
    }

    [Fact]
    public void EachWheelCountsFramesOfSlip()
    {
        var play = Level(1);
        // Half a second without slip keeps the score label hidden; one second of slip shows it
        // reading 31.
        play.Run("drive 20 0\nwait 0.5");
        Assert.False(Play.Get<Text>("DriftScore").enabled);
        play.Run("drive 20 9\nwait 1");
        Assert.True(Play.Get<Text>("DriftScore").enabled);
        Assert.Equal("31", Play.Text("DriftScore"));
    }

    [Fact]
    public void TheFireButtonFollowsTheFirstFingerOnly()
    {
        var play = Level(1);
        var fire = Play.Script<FireButton>();
        // The first finger owns the button: a press and release by pointer 1 leaves it firing, and
        // only releasing the first finger stops it.
        play.Run("hold Fire");
        Assert.True(fire.CanFire());
        fire.OnPointerDown(new PointerEventData { pointerId = 1 });
        fire.OnPointerUp(new PointerEventData { pointerId = 1 });
        Assert.True(fire.CanFire());
        play.Run("release Fire");
        Assert.False(fire.CanFire());
    }

    [Fact]
    public void ASpawnedEffectIsRemovedAfterHalfASecond()
    {
        var play = Level(1);
        // The helper removes its object after half a second: it still exists at 0.4 s and is gone
        // by 0.6 s.
        new GameObject("Spark").AddComponent<DestroyGameobject>();
        play.Run("wait 0.4");
        Assert.NotNull(GameObject.Find("Spark"));
        play.Run("wait 0.2");
        Assert.Null(GameObject.Find("Spark"));
    }
}
