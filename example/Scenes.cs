/*
 * Builds every scene in code. Register adds FirstMenu at index 0, CarScene at 1 and a builder for
 * each of the fourteen tracks, and Engine.LoadScene runs a scene's builder when it loads that
 * scene. Each builder makes objects through Obj, Label and Picture, which gives every object a
 * parent and an active state, and fills the scripts' public fields with them. The names, array
 * sizes and indices here must therefore agree with what the scripts read. CarScene wires the car
 * browser, the settings dialogs and the level and free-drift pages. Track lays out a ring of
 * waypoints and road boxes with a fall zone, the race HUD and menus, and seven car prefabs.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes as its scene files would hold them: every object that the scripts find by name and
/// every inspector field filled. Build index 0 is the first menu, 1 CarScene, and track n is at n+1.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The number of track scenes; it also sets the sizes of the level and free-drift arrays in
    /// CarScene.
    /// </summary>
    public const int Tracks = 14;
    /// <summary>
    /// The radius of the ring that Waypoint puts every track's waypoints on.
    /// </summary>
    public const float TrackRadius = 100f;

    public static void Register()
    {
        Engine.AddScene("FirstMenu", FirstMenuScene);
        Engine.AddScene("CarScene", CarScene);
        for (int n = 1; n <= Tracks; n++)
        {
            // A copy per pass: without it the lambda would capture the single loop variable n, and
            // every track scene would build Track(15) once the loop has ended.
            int track = n;
            Engine.AddScene("Track" + n, () => Track(track));
        }
    }

    /// <summary>Tracks 3, 6, 9 and 12 are long.</summary>
    public static bool IsLong(int track) => track % 3 == 0;

    /// <summary>
    /// Makes a named object under parent, or at the root when parent is null, then shows or hides
    /// it; the builders pass false for panels that start closed.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Adds a Text with its starting text on a new child object, so each label can be found by its
    /// own name.
    /// </summary>
    static Text Label(GameObject parent, string name, string text)
    {
        var label = Obj(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static Image Picture(GameObject parent, string name) => Obj(name, parent).AddComponent<Image>();

    /// <summary>
    /// The opening scene: a name prompt that starts hidden, a loading bar, and a sound object
    /// outside the canvas.
    /// </summary>
    static void FirstMenuScene()
    {
        var canvas = Obj("Canvas");
        var menu = Obj("Menu", canvas);
        var first = menu.AddComponent<FirstMenu>();
        var language = menu.AddComponent<IlkMenuDil>();
        // This scene name must match the one Register gives to build index 1.
        first.loadLevelGit = "CarScene";
        language.loadingText = Label(canvas, "LoadingText", "Loading..");
        first.loading = Obj("Loading", canvas);
        first.loadImage = Picture(first.loading, "LoadBar");
        first.isimGir = Obj("NamePanel", canvas, false);
        first.playerAdi = Obj("NameInput", first.isimGir).AddComponent<InputField>();
        language.isimDegisText = Label(first.isimGir, "NamePlaceholder", "Enter nickname..");
        language.ileriText = Label(first.isimGir, "NextLabel", "Next");
        var sound = Obj("sound");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<Dontsetroy>();
    }

    /// <summary>A not-enough-money prompt with its video offer; MenuPaket relabels entry i of its arrays.</summary>
    static GameObject VideoPrompt(GameObject parent, string name, MenuPaket menu, int i)
    {
        // Starts hidden; its four labels fill slot i of MenuPaket's four arrays, so i must stay
        // below their length of three.
        var prompt = Obj(name, parent, false);
        menu.yeterliPara[i] = Label(prompt, name + "Title", "Not enough money!");
        menu.watchText[i] = Label(prompt, name + "Text", "Watch a video to earn 1000!");
        menu.watchButtonText[i] = Label(prompt, name + "Watch", "Watch");
        menu.watchBackText[i] = Label(prompt, name + "Back", "Back");
        return prompt;
    }

    /// <summary>
    /// Like VideoPrompt but with only a title, and its label is kept in no array.
    /// </summary>
    static GameObject NoVideoPrompt(GameObject parent, string name)
    {
        var prompt = Obj(name, parent, false);
        Label(prompt, name + "Title", "Not enough money!");
        return prompt;
    }

    static void CarScene()
    {
        var canvas = Obj("Canvas");
        var scripts = Obj("Menus", canvas);
        scripts.AddComponent<AudioSource>();
        var car = scripts.AddComponent<CarSelect>();
        var setting = scripts.AddComponent<CarSelectSetting>();
        var menu = scripts.AddComponent<MenuPaket>();
        var level = scripts.AddComponent<LevelSelect>();
        var free = scripts.AddComponent<FreeDriftCode>();
        var country = scripts.AddComponent<LevelDegis>();
        // Three slots each: VideoPrompt fills 0 for NoMoney, 1 for LevelNoMoney and 2 for
        // FreeMoneyMenu.
        menu.yeterliPara = new Text[3];
        menu.watchText = new Text[3];
        menu.watchButtonText = new Text[3];
        menu.watchBackText = new Text[3];

        car.toplamParaText = Label(canvas, "Money", "0");
        menu.dilAnaResim = Picture(canvas, "Flag");
        // Ten sprites, Flag0 to Flag9, shown through the Flag image dilAnaResim.
        menu.dilResim = Enumerable.Range(0, 10).Select(i => new Sprite { name = "Flag" + i }).ToArray();
        menu.settingText = Label(Obj("SettingsButton", canvas), "SettingsLabel", "Settings");
        level.freeMoneyButton = Obj("FreeMoneyButton", canvas);
        menu.freeMoneyText = Label(level.freeMoneyButton, "FreeMoneyLabel", "Get free money");

        // The car browser: seven cars, their prices, stat bars and paint.
        car.carSelectMenu = Obj("CarMenu", canvas);
        car.carPanel = Obj("CarPanel", car.carSelectMenu);
        car.cars = new GameObject[7];
        car.carMaterial = new Material[7];
        for (int i = 0; i < 7; i++)
        {
            // Each car's renderer and carMaterial[i] share one material that no other car uses.
            car.cars[i] = Obj("Car" + (i + 1), car.carPanel);
            car.carMaterial[i] = new Material { name = "Car" + (i + 1) };
            car.cars[i].AddComponent<MeshRenderer>().material = car.carMaterial[i];
        }
        // Prices by car index: the first two cars cost nothing, and the seventh costs 30000.
        car.arabaFiyat = new[] { 0, 0, 5000, 10000, 15000, 20000, 30000 };
        // Order matters: index 0 is the left arrow and 1 is the right.
        car.activeButon = new[] { Obj("LeftArrow", car.carPanel), Obj("RightArrow", car.carPanel) };
        car.arabaFiyatText = Label(car.carPanel, "Price", "Free");
        var select = Obj("SelectButton", car.carPanel);
        car.carSelectButtonImage = select.AddComponent<Image>();
        car.carSelectButtonText = Label(select, "SelectLabel", "Select Car");
        car.carOzellikPanel = Obj("StatsPanel", car.carPanel);
        menu.speedText = Label(car.carOzellikPanel, "SpeedLabel", "Speed");
        // Three bars in a fixed order: Speed, Acceleration, Handling.
        car.carSlider = new[] { "Speed", "Acceleration", "Handling" }.Select(n => Obj(n + "Bar", car.carOzellikPanel).AddComponent<Slider>()).ToArray();
        car.carPaintPanel = Obj("PaintPanel", car.carPanel);
        menu.arabaRengiText = Label(car.carPaintPanel, "PaintLabel", "Paint");
        // Sari, Mavi, Beyaz, Siyah, Kirmizi, Turkuaz, Yesil, Penbe, Turuncu
        car.colors = new[]
        {
            new Color(1, 0.9f, 0), new Color(0, 0.3f, 1), new Color(1, 1, 1), new Color(0, 0, 0), new Color(0.9f, 0, 0),
            new Color(0, 0.8f, 0.8f), new Color(0, 0.7f, 0), new Color(1, 0.5f, 0.7f), new Color(1, 0.5f, 0),
        };
        car.paintButton = Obj("PaintButton", canvas);
        car.carBackButton = Obj("CarBackButton", canvas);
        menu.backText = Label(car.carBackButton, "BackLabel", "Back");
        car.careerButton = Obj("CareerButton", canvas);
        menu.careerText = Label(car.careerButton, "CareerLabel", "Career");
        car.freeDriftButton = Obj("FreeDriftButton", canvas);
        menu.freeDriftText = Label(car.freeDriftButton, "FreeDriftLabel", "Free Drift");
        // Index 0 offers a video; index 1 has no offer.
        car.yeterliParaYok = new[] { VideoPrompt(canvas, "NoMoney", menu, 0), NoVideoPrompt(canvas, "NoMoneyNoVideo") };
        car.freeMoneyMenu = VideoPrompt(canvas, "FreeMoneyMenu", menu, 2);

        // Settings, nickname and exit dialogs.
        setting.settingPanel = Obj("SettingsPanel", canvas, false);
        menu.volumeText = Label(setting.settingPanel, "VolumeLabel", "Volume");
        setting.volumeOnOffText = Label(setting.settingPanel, "VolumeSwitch", "On");
        menu.changeNicknameText = Label(setting.settingPanel, "ChangeNicknameLabel", "Change nickname");
        menu.backSettingText = Label(setting.settingPanel, "SettingsBackLabel", "Back");
        setting.isimGir = Obj("NicknamePanel", canvas, false);
        setting.playerAdi = Obj("NicknameInput", setting.isimGir).AddComponent<InputField>();
        menu.nicknameIcText = Label(setting.isimGir, "NicknamePlaceholder", "Change nickname..");
        menu.nicknameNextText = Label(setting.isimGir, "NicknameNextLabel", "Next");
        setting.exitGame = Obj("ExitDialog", canvas, false);
        menu.cikisText = Label(setting.exitGame, "ExitQuestion", "Do you want to quit the game?");
        menu.noText = Label(setting.exitGame, "NoLabel", "No");
        menu.yesText = Label(setting.exitGame, "YesLabel", "Yes");

        // Level choice: career levels on six country pages, free-drift tracks on five pages.
        car.levelSelectMenu = Obj("LevelMenu", canvas);
        level.toplamParaText = Label(car.levelSelectMenu, "LevelMoney", "0");
        level.levelSelectionPanel = Obj("LevelSelection", car.levelSelectMenu);
        level.careerLevel = Obj("CareerLevels", level.levelSelectionPanel);
        menu.careerText2 = Label(level.careerLevel, "CareerTitle", "Career");
        menu.levelMikarText = Label(level.careerLevel, "LevelPriceLabel", "Level Price");
        level.levelMiktar = Label(level.careerLevel, "LevelPrice", "");
        menu.levelKazancText = Label(level.careerLevel, "LevelRewardLabel", "Level Reward");
        level.levelKazanc = Label(level.careerLevel, "LevelReward", "");
        menu.playText = Label(level.careerLevel, "PlayLabel", "Play");
        // Six pages, Country1 to Country6; only the first starts shown.
        country.ulke = Enumerable.Range(1, 6).Select(i => Obj("Country" + i, level.careerLevel, i == 1)).ToArray();
        for (int i = 0; i < 6; i++) Label(country.ulke[i], "CountryName" + (i + 1), "Country " + (i + 1));
        // Index 0 is the right arrow and 1 the left, the reverse of the car browser's order.
        country.butons = new[] { Obj("CountryRight", level.careerLevel), Obj("CountryLeft", level.careerLevel) };
        // A fifteenth, locked slot follows the fourteen levels, so that the lists of images and buttons
        // stay long enough once the last level is won.
        level.levelImage = new Image[15];
        level.butonAC = new Button[15];
        level.kilitAc = new Image[15];
        level.aktif = new Image[15];
        for (int i = 0; i < 15; i++)
        {
            // Integer division spreads the fifteen slots over six pages: i 0 to 2 go to page 0, 3
            // and 4 to page 1, 5 to 7 to page 2, 8 and 9 to page 3, 10 to 12 to page 4, and 13 and
            // 14 to page 5.
            var slot = Obj("Level" + (i + 1), country.ulke[i * 6 / 15]);
            level.levelImage[i] = slot.AddComponent<Image>();
            level.butonAC[i] = slot.AddComponent<Button>();
            level.kilitAc[i] = Picture(slot, "Lock" + (i + 1));
            level.aktif[i] = Picture(slot, "Chosen" + (i + 1));
        }
        level.levelPuan = new int[16];
        level.kaybedilenBolge = new int[16];
        // Entry n-1 holds track n's price, 500 times n: 500 for track 1 up to 7000 for track 14.
        level.levelNeKadar = Enumerable.Range(1, Tracks).Select(n => 500 * n).ToArray();
        // Entry n-1 holds track n's reward from LevelReward: 500 for track 1 up to 1800 for track
        // 14.
        level.neKadarKazanc = Enumerable.Range(1, Tracks).Select(LevelReward).ToArray();
        level.kapaliColor = new Color(0.4f, 0.4f, 0.4f);
        level.secmeColor = Color.white;
        level.kaybedilenColor = Color.red;
        level.freelevel = Obj("FreeTracks", level.levelSelectionPanel);
        menu.bestText = Label(level.freelevel, "BestTitle", "Best scores");
        // Five pages, enough for fourteen tracks at three a page.
        free.pack = Enumerable.Range(1, 5).Select(i => Obj("TrackPage" + i, level.freelevel)).ToArray();
        free.button = new[] { Obj("PageLeft", level.freelevel), Obj("PageRight", level.freelevel) };
        // bestScore and bestScoreText are indexed by track number, 1 to 14, which leaves entry 0
        // unfilled here; bestScoreButton, enYuksekSkorText and leaderboard are indexed by n-1.
        free.bestScore = new float[Tracks + 1];
        free.bestScoreText = new Text[Tracks + 1];
        free.bestScoreButton = new GameObject[Tracks];
        menu.enYuksekSkorText = new Text[Tracks];
        menu.leaderboard = new Text[Tracks];
        for (int n = 1; n <= Tracks; n++)
        {
            // (n-1)/3 puts tracks 1 to 3 on page 0 and 4 to 6 on page 1, and so on up to 13 and 14
            // on page 4.
            var track = Obj("Track" + n, free.pack[(n - 1) / 3]);
            Label(track, "TrackName" + n, "Track " + n);
            menu.enYuksekSkorText[n - 1] = Label(track, "BestLabel" + n, "My high score");
            free.bestScoreText[n] = Label(track, "BestScore" + n, "0");
            free.bestScoreButton[n - 1] = Obj("LeaderboardButton" + n, track);
            menu.leaderboard[n - 1] = Label(free.bestScoreButton[n - 1], "LeaderboardLabel" + n, "Leaderboard");
        }
        // The controller choice and selection panels start hidden.
        level.oynamaPanel = Obj("ControlChoice", car.levelSelectMenu, false);
        menu.controllerText = Label(car.levelSelectMenu, "ControllerLabel", "Controller");
        level.gmcSelection = Obj("ControlSelection", car.levelSelectMenu, false);
        Label(level.gmcSelection, "ControlButtons", "Buttons / Tilt");
        level.yeterliParaYok = new[] { VideoPrompt(car.levelSelectMenu, "LevelNoMoney", menu, 1), NoVideoPrompt(car.levelSelectMenu, "LevelNoMoneyNoVideo") };
        level.uyariPanel = Obj("Warning", canvas, false);
        level.uyariText = Label(level.uyariPanel, "WarningText", "");
        level.loading = Obj("Loading", canvas, false);
        menu.loadingText = Label(level.loading, "LoadingLabel", "Loading..");
        level.loadImage = Picture(level.loading, "LoadBar");
    }

    /// <summary>What winning track n pays the first time; LevelSelect shows the same figure.</summary>
    public static int LevelReward(int track) => 400 + 100 * track;

    /// <summary>
    /// Point k of count, evenly spaced on a circle of TrackRadius in the ground plane: k 0 is (0,
    /// 0, 100), and with 15 points each step turns 24 degrees; k equal to count lands back on the
    /// start.
    /// </summary>
    public static Vector3 Waypoint(int k, int count)
    {
        double a = 2 * Math.PI * k / count;
        return new Vector3((float)(TrackRadius * Math.Sin(a)), 0, (float)(TrackRadius * Math.Cos(a)));
    }

    static void Track(int n)
    {
        // Long tracks, every third one, get 25 waypoints; the others get 15.
        int count = IsLong(n) ? 25 : 15;
        var controller = Obj("GameController");
        controller.AddComponent<AudioSource>();
        var game = controller.AddComponent<GameController>();
        var roads = controller.AddComponent<UzakYolKapa>();
        var language = controller.AddComponent<LevelDil>();
        game.levelSayisi = n;
        game.yolUzun = IsLong(n);
        game.yolYariCap = 3f;
        game.randomScoreMin = 150f;
        game.randomScoreMax = 300f;
        game.levelOdul = LevelReward(n);
        game.meColor = Color.green;
        game.farkliColor = Color.white;

        // The road: a ring of waypoints, a road piece from each to the next, and a fall zone below.
        game.yolMesafe = new Transform[count];
        // Always 25 entries, the long track's waypoint count, whatever count this track has.
        game.yolUzaklik = new float[25];
        roads.mesafeKacOlmali = 120f;
        roads.ikiYolArasi = new float[count];
        roads.yolunYeri = new Transform[count];
        roads.yolMesh = new MeshRenderer[count];
        for (int k = 0; k < count; k++)
        {
            // Each road runs from waypoint k to k+1; for the last k, k+1 equals count, and
            // Waypoint wraps it to the first point, closing the ring.
            Vector3 from = Waypoint(k, count), to = Waypoint(k + 1, count);
            var point = Obj("Waypoint" + k);
            point.transform.position = from;
            game.yolMesafe[k] = point.transform;
            var road = Obj("Road" + k);
            road.tag = "Road";
            road.transform.position = (from + to) / 2;
            // The box covers the x and z spread between the two points plus 8 and is one unit
            // high: on a 15-point track, road 0 runs from (0, 0, 100) to about (40.67, 0, 91.35),
            // giving a box of about 48.67 by 1 by 16.65.
            road.AddComponent<BoxCollider>().size = new Vector3(Math.Abs(to.x - from.x) + 8, 1, Math.Abs(to.z - from.z) + 8);
            roads.yolunYeri[k] = road.transform;
            roads.yolMesh[k] = road.AddComponent<MeshRenderer>();
        }
        // One trigger box 400 across, centred 50 below the ring, so it lies under every waypoint;
        // Game's fall action finds it by the dusme tag.
        var fall = Obj("FallZone");
        fall.tag = "dusme";
        fall.transform.position = new Vector3(0, -50, 0);
        var fallBox = fall.AddComponent<BoxCollider>();
        fallBox.isTrigger = true;
        fallBox.size = new Vector3(400, 10, 400);
        Obj("Camera").AddComponent<CameraFollow>();

        var canvas = Obj("Canvas");
        Picture(canvas, "TersImage").enabled = false;
        var table = Obj("ScoreTable", canvas);
        // Four rows, each with a name label (row plus Isim) and a value label named after the row.
        foreach (var row in new[] { "Birinci", "Ikinci", "Ucuncu", "Dorduncu" })
        {
            Label(table, row + "Isim", "");
            Label(table, row, "");
        }
        game.goText = Label(canvas, "Go", "");
        game.kalanYuzde = Label(canvas, "Progress", "% 0");
        game.driftScoreText = Label(canvas, "DriftPoints", "");
        game.carpilarText = Label(canvas, "Multiplier", "");
        Label(canvas, "DriftScore", "");
        // Entry 0 is the label and entry 1 the value; LevelDil gets the same label object.
        game.freeDriftScore = new[] { Label(canvas, "FreeScoreLabel", "Score"), Label(canvas, "FreeScore", "0") };
        language.freeScoreText = game.freeDriftScore[0];
        // Stores the label's object, not its Text.
        game.onSaniyeKalan = Label(canvas, "LastSeconds", "10").gameObject;
        // Gaz, Fren and Elfreni sit directly on the canvas, while Sol and Sag go under
        // buttonsPanel.
        foreach (var pedal in new[] { "Gaz", "Fren", "Elfreni" }) Control(canvas, pedal);
        game.accPanel = Obj("TiltPanel", canvas);
        game.buttonsPanel = Obj("ButtonsPanel", canvas);
        Control(game.buttonsPanel, "Sol");
        Control(game.buttonsPanel, "Sag");
        Obj("Fire", canvas).AddComponent<FireButton>();

        // Four slots, one per Menu call below: finish 0, pause 1, game over 2, free result 3.
        language.restartText = new Text[4];
        language.mainMenuText = new Text[4];
        game.finishMenu = Menu(canvas, "FinishMenu", language, 0);
        game.winText = Label(game.finishMenu, "WinText", "");
        language.driftScoreText = Label(game.finishMenu, "DriftMoneyLabel", "Drift money");
        game.driftMoney = Label(game.finishMenu, "DriftMoney", "0");
        language.winmoneyText = Label(game.finishMenu, "WinMoneyLabel", "Win money");
        game.winMoney = Label(game.finishMenu, "WinMoney", "0");
        game.totalMoney = Label(game.finishMenu, "TotalMoney", "0");
        game.pauseMenu = Menu(canvas, "PauseMenu", language, 1);
        language.resumeText = Label(game.pauseMenu, "ResumeLabel", "continue");
        game.gameOverMenu = Menu(canvas, "GameOverMenu", language, 2);
        language.gameOvetText = Label(game.gameOverMenu, "GameOverLabel", "Game Over");
        game.completeMenuFree = Menu(canvas, "FreeResultMenu", language, 3);
        // Of the four menus only this one starts hidden; the other three are created shown.
        game.completeMenuFree.SetActive(false);
        language.completeText = Label(game.completeMenuFree, "TimeUpLabel", "Time's up!");
        language.scoreText = Label(game.completeMenuFree, "ScoreLabel", "Score");
        game.bestScoreText = Label(game.completeMenuFree, "Score", "0");
        game.bestText = Label(game.completeMenuFree, "BestLabel", "Best");
        game.driftCompleteMoney = Label(game.completeMenuFree, "Money", "0");

        // The seven cars, as prefabs at the start line facing the first waypoint.
        game.activeCars = new GameObject[7];
        // Seven cars, index i for car i+1, each placed on waypoint 0 facing waypoint 1, with a 2
        // by 1 by 4 box lifted half a unit so its bottom is level with the car's origin.
        for (int i = 0; i < 7; i++)
        {
            var car = Obj("PlayerCar" + (i + 1));
            car.transform.position = Waypoint(0, count);
            car.transform.rotation = Quaternion.LookRotation(Waypoint(1, count) - Waypoint(0, count));
            car.AddComponent<Rigidbody>();
            var box = car.AddComponent<BoxCollider>();
            box.center = new Vector3(0, 0.5f, 0);
            box.size = new Vector3(2, 1, 4);
            var drift = car.AddComponent<CarOzellik>();
            drift.duman = new[] { Obj("SmokeLeft", car).AddComponent<ParticleEmitter>(), Obj("SmokeRight", car).AddComponent<ParticleEmitter>() };
            var wheel = Obj("RearWheel", car);
            wheel.AddComponent<WheelCollider>();
            wheel.AddComponent<DirftHesapla>();
            // MakePrefab takes the car and its children out of Engine.Objects, so they get no
            // Awake or Update and Game.Find never sees them; activeCars still holds them.
            Engine.MakePrefab(car);
            game.activeCars[i] = car;
        }
    }

    /// <summary>
    /// Makes a control object under parent with a RectTransform and an RCCUIController.
    /// </summary>
    static void Control(GameObject parent, string name)
    {
        var control = Obj(name, parent);
        control.AddComponent<RectTransform>();
        control.AddComponent<RCCUIController>();
    }

    /// <summary>
    /// Makes a shown menu and stores its Restart and Main Menu labels in slot i of LevelDil's two
    /// arrays, so i must stay below 4.
    /// </summary>
    static GameObject Menu(GameObject parent, string name, LevelDil language, int i)
    {
        var menu = Obj(name, parent);
        language.restartText[i] = Label(menu, name + "Restart", "Restart");
        language.mainMenuText[i] = Label(menu, name + "MainMenu", "Main Menu");
        return menu;
    }
}
