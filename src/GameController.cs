/*
 * Runs one driving scene from start to result. Awake reads the control mode and finds the
 * on-screen buttons, Start spawns the chosen car and measures the waypoint route, and a countdown
 * coroutine then sets the static oyunBaslar flag. From that point Update calls YolHesapla and
 * TersYon each frame on career runs, or FreeDrift on timed free runs, and it also handles button
 * feedback, pausing and volume. Results come from the gameOver, finish and winGame flags on the
 * spawned car's CarOzellik component. Earnings, level counts and best scores are kept in
 * PlayerPrefs, and four public methods change the time scale, the pause menu or the loaded scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Expects an AudioSource on its own GameObject for the countdown clip. The scene must hold objects
/// named TersImage, Gaz, Fren and Elfreni, and also Sol and Sag unless the saved control mode is 1.
/// </summary>
public class GameController : MonoBehaviour {
    /// <summary>
    /// Start indexes this array with CarSelect.secilenArabaNo, so it needs a prefab for every index
    /// that selection can produce.
    /// </summary>
    public GameObject[] activeCars;
    public int levelSayisi;
    /// <summary>
    /// Index in yolMesafe of the waypoint the car is heading for. It starts at 1 because waypoint 0
    /// counts as the start, only YolHesapla advances it, and TersYon aims at the same waypoint.
    /// </summary>
    int yolKacinci = 1;
    public GameObject playerObj;
    CarOzellik arabaOzellik;
    float driftZaman;    
    float toplamPara;
    public float driftScore;
    /// <summary>
    /// Seconds left in a free-drift run; 120 matches the "2 : 00" text that Start shows.
    /// </summary>
    float freeDriftTime = 120f;    
    /// <summary>
    /// Static, so its value outlives a scene reload; Start sets it back to false and GeriSayim sets
    /// it true on "GO!".
    /// </summary>
    public static bool oyunBaslar;
    public Text driftScoreText ; 
    public Text carpilarText ; 
    public Text goText; 
    public GameObject carpi; 
    public float randomScoreMin;
    public float randomScoreMax;
    public GameObject finishMenu;
    public GameObject pauseMenu;
    public GameObject gameOverMenu;
    public GameObject completeMenuFree;
    public GameObject accPanel;
    public GameObject buttonsPanel;
    public GameObject onSaniyeKalan;
    public Text winText ; 
    public Text driftMoney; 
    public Text winMoney; 
    public Text totalMoney; 
    public Text driftCompleteMoney; 
    /// <summary>
    /// Set in the inspector as the base amount. Start multiplies it once by (saved level count +
    /// 1), and the win payout multiplies it again by the new count.
    /// </summary>
    public float levelOdul;
    public float toplamOdul;
    private int levelPuan; 
    /// <summary>
    /// Seconds the car has faced away from its target waypoint without a break; TersYon resets it
    /// to 0 once the car turns back.
    /// </summary>
    float tersYonZaman;
    /// <summary>
    /// Stays true until the win payout has run once, so the payout, which sits in code that repeats
    /// every frame, is paid only once.
    /// </summary>
    bool finalPara;
    Image tersResim;
    public bool careerLevel = true ;
    AudioSource gameSound;
    /// <summary>
    /// Ordered route waypoints. The short route reads indices 0 to 14 and the long route reads 0 to
    /// 24.
    /// </summary>
    public Transform[] yolMesafe;
    /// <summary>
    /// Start fills entry a with the distance from waypoint a to a+1. YolHesapla then reads entries
    /// up to 13 on the short route and up to 24 on the long route.
    /// </summary>
    public float[] yolUzaklik;
    /// <summary>
    /// Sum of every segment length from Start; it is the denominator of the progress percentage.
    /// </summary>
    float toplamYolUzaklik;
    /// <summary>
    /// Estimated path length still ahead: the distance to the current target waypoint plus every
    /// segment after it.
    /// </summary>
    float aracFinishMesafe; 
    public Text kalanYuzde ;
    int kaybedilenKazan;    
    float yolKalan;
    /// <summary>
    /// Chooses the 25-waypoint branch of YolHesapla instead of the 15-waypoint one.
    /// </summary>
    public bool yolUzun;
    /// <summary>
    /// A waypoint counts as reached once the car is closer to it than this distance.
    /// </summary>
    public float yolYariCap;
    string volumeOnOff;
    public Color meColor;
    public Color farkliColor;
    float driftBestScore;
    public Text bestScoreText ; 
    public Text bestText ; 
    /// <summary>
    /// Control mode read from the "Oynama" key. The value 1 shows accPanel and drops the left and
    /// right buttons; any other value shows buttonsPanel.
    /// </summary>
    int oynamaSekli;

    private GameObject gas; 
    private GameObject fren;     
    private GameObject elFreni;
    private GameObject sag;
    private GameObject sol;     
    private RCCUIController elFreniButton;
    private RCCUIController sagButton;
    private RCCUIController solButton;
    public RCCUIController gasButton;
    public RCCUIController frenButton;
    /// <summary>
    /// Guards the free-drift payout so it is not added again on later frames once it has changed
    /// the stored total.
    /// </summary>
    public bool freeOyunBitti;
    string dilPaketi;
    public Text[] freeDriftScore;
    public AudioClip geriSayim;
    void Awake () {
        // The "sound" object is optional; gameSound stays null when it is absent.
        if(GameObject.Find("sound") != null){gameSound = GameObject.Find("sound").GetComponent<AudioSource>();}
        tersResim = GameObject.Find ("TersImage").GetComponent<Image> ();
        
        // The second argument is the fallback for a missing key. oynamaSekli is still 0 here, so a
        // fresh install uses button mode.
        oynamaSekli = PlayerPrefs.GetInt("Oynama",oynamaSekli); 
        gas = GameObject.Find("Gaz");   
        fren = GameObject.Find("Fren");
        elFreni = GameObject.Find("Elfreni");
        gasButton = gas.GetComponent<RCCUIController>();
        frenButton = fren.GetComponent<RCCUIController>();
        elFreniButton = elFreni.GetComponent<RCCUIController>();
        // Sol and Sag are looked up only outside mode 1. Update reads their buttons only under the
        // same test, so a mode 1 scene can do without them.
        if(oynamaSekli != 1){         
        sol = GameObject.Find("Sol");        
        sag = GameObject.Find("Sag");        
        solButton = sol.GetComponent<RCCUIController>();
        sagButton = sag.GetComponent<RCCUIController>();        
        }    
    
    }
	void Start () {	
        // Repeats the check from Awake because gameSound is assigned only when the "sound" object
        // exists.
        if(GameObject.Find("sound") != null){gameSound.volume = 0.2f;}
        dilPaketi = PlayerPrefs.GetString("Dil");
        // Both free-drift score labels start hidden, and only the free-mode branch below shows
        // them again.
        freeDriftScore[0].gameObject.SetActive(false);
        freeDriftScore[1].gameObject.SetActive(false);
        onSaniyeKalan.SetActive(false);
        // LevelSelect.careerFree chooses the mode. Any value other than 1 or 2 leaves careerLevel
        // at whatever it already held.
        if(LevelSelect.careerFree == 1){
            careerLevel = true;  
        }  
        else if(LevelSelect.careerFree == 2){
            careerLevel = false;
            kalanYuzde.text = "2 : 00";
            kalanYuzde.color = Color.green;  
            freeDriftScore[0].gameObject.SetActive(true);
            freeDriftScore[1].gameObject.SetActive(true); 
        }      
        // Time.timeScale is global and carries over between scenes. A pause followed by MainMenu
        // or a reload could leave it at 0, so it is reset here.
        Time.timeScale = 1;  
        finishMenu.SetActive(false);
        pauseMenu.SetActive(false);
        gameOverMenu.SetActive(false);
      
        // GetFloat returns 0 when nothing has been saved, so a new player starts with no money.
        toplamPara = PlayerPrefs.GetFloat("ToplamPara");
        volumeOnOff = PlayerPrefs.GetString("SesKayit");

        // Shows exactly one of the two control panels, depending on the mode read in Awake.
        if(oynamaSekli == 1){ accPanel.SetActive(true);buttonsPanel.SetActive(false); }
        else if(oynamaSekli != 1){ accPanel.SetActive(false);buttonsPanel.SetActive(true);}




        // A saved value other than "On" or "Off" or their Chinese labels, including none, leaves
        // AudioListener.volume unchanged here. Update later treats an empty value as "On".
        if(volumeOnOff == "On" || volumeOnOff == "开放"){        
        AudioListener.volume = 0.6f;
        }

        else if(volumeOnOff == "Off" || volumeOnOff == "关闭"){        
        AudioListener.volume = 0;
        }
        
        
        // Resets the static flag, which would otherwise still be true after Restart reloads the
        // scene.
        oyunBaslar = false;   
        driftScoreText.text = string.Empty;
        carpilarText.text = string.Empty;
        // The countdown runs as a coroutine next to Update, and no run logic starts until it sets
        // oyunBaslar.
        StartCoroutine("GeriSayim");
        // The prefab's own position and rotation are used, and the new car becomes the object
        // every distance and angle check measures.
        playerObj = Instantiate(activeCars[CarSelect.secilenArabaNo]) as GameObject ;
        
        // CameraFollow.target is static, so the camera script picks up the new car without holding
        // a reference to this controller.
        CameraFollow.target = playerObj.transform;    
        arabaOzellik = playerObj.GetComponent<CarOzellik>();
        // Reads a per-level key such as "Level3", which is 0 when missing. A win in Update
        // increments and saves it, so it counts wins on this level.
        levelPuan = PlayerPrefs.GetInt("Level" + levelSayisi);
        // Example: with a base levelOdul of 500 and a saved count of 2, levelOdul becomes 500 × 3
        // = 1500.
        levelOdul = levelOdul * (levelPuan+1);

        // Both bounds scale by (count + 1) × 0.4: a count of 0 gives 0.4× and a count of 2 gives
        // 1.2×.
        randomScoreMin = randomScoreMin * ((levelPuan + 1)*0.4f);
        randomScoreMax = randomScoreMax * ((levelPuan + 1)*0.4f);
        finalPara = true;
        freeOyunBitti = true;
        // For N waypoints this fills N−1 segment lengths and adds them into toplamYolUzaklik.
        // Example: waypoints at 0, 10 and 25 along a line give segments 10 and 15 and a total of
        // 25.
        for(int a = 0 ; a < yolMesafe.Length-1 ; a++){  
            yolUzaklik[a] = Vector3.Distance(yolMesafe[a].position,yolMesafe[a+1].position);                  
            toplamYolUzaklik = toplamYolUzaklik + yolUzaklik[a];
        }

        
	
	}
 
    void Update () { 

        // Each held button is drawn at scale 1 and each released one at 1.1, which gives visual
        // press feedback.
        if(gasButton.input > 0)
        {
            gas.GetComponent<RectTransform>().localScale = new Vector3(1f,1f,1f);
        }
        else
        {
            gas.GetComponent<RectTransform>().localScale = new Vector3(1.1f,1.1f,1.1f);
        }
        
        if(frenButton.input > 0)
        {
            fren.GetComponent<RectTransform>().localScale = new Vector3(1f,1f,1f);
        }
        else
        {
             fren.GetComponent<RectTransform>().localScale = new Vector3(1.1f,1.1f,1.1f);
        }
         // Uses the same mode test as Awake, so solButton and sagButton are read only when they
         // were assigned.
         if(oynamaSekli != 1){
        if(solButton.input > 0)
        {
            sol.GetComponent<RectTransform>().localScale = new Vector3(1f,1f,1f);
        }
        else
        {
             sol.GetComponent<RectTransform>().localScale = new Vector3(1.1f,1.1f,1.1f);
        }
        if(sagButton.input > 0)
        {
            sag.GetComponent<RectTransform>().localScale = new Vector3(1f,1f,1f);
        }
        else
        {
             sag.GetComponent<RectTransform>().localScale = new Vector3(1.1f,1.1f,1.1f);
        }
        
        }
        
        // Sets one of two fixed quaternion values on the handbrake graphic, one for held and one
        // for released.
        if(elFreniButton.input > 0)
        {
            elFreni.GetComponent<RectTransform>().localRotation = new Quaternion(0f,0f,32f,180f);
        }
        else
        {
            elFreni.GetComponent<RectTransform>().localRotation = new Quaternion(0f,0f,11f,180f);
        }
        
        
        // GetKey is true on every frame the key is held, so the pause menu stays open while Escape
        // is down.
        if(Input.GetKey(KeyCode.Escape))
        {
            pauseMenu.SetActive(true);
        }
        // While any of these three menus is open, time is frozen and the volume is muted.
        // finishMenu is not among them, so the career result screen does not freeze time.
        if(pauseMenu.activeSelf || completeMenuFree.activeSelf || gameOverMenu.activeSelf){Time.timeScale= 0; AudioListener.volume = 0;   }
        else if(!pauseMenu.activeSelf && !completeMenuFree.activeSelf && !gameOverMenu.activeSelf){
            Time.timeScale= 1; 
            // A missing or empty saved setting counts as "On". The volume is set again on every
            // unpaused frame, so it returns as soon as a menu closes.
            if(volumeOnOff == "On" || volumeOnOff == "开放" || volumeOnOff == null || volumeOnOff == string.Empty){ AudioListener.volume = 0.6f;}
            else if (volumeOnOff == "Off" || volumeOnOff == "关闭"){ AudioListener.volume = 0;}
        }
        
        // Run logic waits until the countdown has finished and stops once the car reports game
        // over or finish.
        if (oyunBaslar && !arabaOzellik.gameOver && !arabaOzellik.finish)
        {
        
       if(careerLevel){
            YolHesapla();
            TersYon();
            }
            else if(!careerLevel){
                FreeDrift();
            }
        }
        else if (arabaOzellik.gameOver)
        {
            gameOverMenu.SetActive(true);
            tersResim.enabled = false;
        }
        else if (arabaOzellik.finish && careerLevel)
        {
            finishMenu.SetActive(true);
            tersResim.enabled = false;
            kalanYuzde.gameObject.SetActive(false);
            // Keeps time running behind the result screen, which the pause test above leaves
            // unfrozen.
            Time.timeScale = 1 ;
            if (arabaOzellik.winGame)
            {
                // This branch runs on every frame while the result shows, and finalPara limits the
                // payout and the saves to the first of those frames.
                if(finalPara)
                {
                    // Example: with a base of 500 and a saved count of 1, Start made levelOdul
                    // 1000. A win raises the count to 2, so winMoney shows 1000 × 2 = 2000.
                    levelPuan++;
                    kaybedilenKazan = 0;
                    PlayerPrefs.SetInt("Level" + levelSayisi, levelPuan);
                    // Writes 0 under the per-level "KaybedilenBolge" key on each win.
                    PlayerPrefs.SetInt("KaybedilenBolge" + levelSayisi, kaybedilenKazan);

                    
                    // Picks the result text by the saved language; an empty or unknown value falls
                    // through to English.
                    if(dilPaketi == "Turkish")
                    {
                    winText.text = "Kazandin!";
                    }
                    else if(dilPaketi == "French")
                    {
                    winText.text = "Tu as gagné!";
                    }
                     else if(dilPaketi == "Portuguese")
                    {
                    winText.text = "Você venceu!";
                    }
                     else if(dilPaketi == "German")
                    {
                    winText.text = "Sie gewinnen!";
                    }
                    else if (dilPaketi == "Spanish")
                    {
                       winText.text ="Tú ganas!"; 
                    }
                     else if(dilPaketi == "Italian")
                    {
                    winText.text = "Hai vinto!";
                    } 
                     else if(dilPaketi == "Chinese")
                    {
                    winText.text = "你赢了";
                    }
                    else
                    {
                    winText.text = "You Win";
                    }

                    winText.color = Color.green;
                     // The three labels show whole numbers by casting to int, while toplamPara
                     // below keeps the full float.
                     driftMoney.text = "" + (int) arabaOzellik.me ;
                    winMoney.text = "" + (int) (levelOdul * levelPuan) ;
                    totalMoney.text = "" + (int) (arabaOzellik.me + levelOdul * levelPuan) ;                    
                    // Adds arabaOzellik.me and the level reward to the saved total, the same sum
                    // shown in totalMoney.
                    toplamPara = toplamPara + (arabaOzellik.me + (levelOdul * levelPuan));
                    PlayerPrefs.SetFloat("ToplamPara",toplamPara);
                    PlayerPrefs.SetInt("SonLevelSayisi",levelSayisi);
                    // "LevelSayi" only ever rises, so it holds the highest level number won.
                    // "SonLevelSayisi" holds the level most recently won.
                    if(levelSayisi > PlayerPrefs.GetInt("LevelSayi"))
                        {
                            PlayerPrefs.SetInt("LevelSayi",levelSayisi);
                        }
                    finalPara = false;
                }

            }
            else if (!arabaOzellik.winGame)
            {
                if(dilPaketi == "Turkish")
                    {
                    winText.text = "Kaybettin";
                    }
                    else if(dilPaketi == "French")
                    {
                    winText.text = "Tu as perdu";
                    }
                     else if(dilPaketi == "Portuguese")
                    {
                    winText.text = "Você perdeu";
                    }
                     else if(dilPaketi == "German")
                    {
                    winText.text = "Du hast verloren";
                    }
                    else if (dilPaketi == "Spanish")
                    {
                       winText.text ="Perdiste"; 
                    }
                     else if(dilPaketi == "Italian")
                    {
                    winText.text = "Hai perso";
                    } 
                     else if(dilPaketi == "Chinese")
                    {
                    winText.text = "你输了";
                    }
                    else
                    {
                    winText.text = "You Lost";
                    }

                winText.color = Color.red;
                driftMoney.text = "0" ;
                winMoney.text = "0" ;
                totalMoney.text = "0" ;  

            }
            
        }  
        
        // Pauses on the frame Escape goes down. Time stays frozen afterwards because the pause
        // test above sees pauseMenu active.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Time.timeScale = 0;AudioListener.volume = 0;
            pauseMenu.SetActive(true);
        }
	}
    /// <summary>
    /// The steps are 2 s blank, then "3" for 0.9 s, "2" for 0.7 s and "1" for 0.7 s. That puts
    /// "GO!" about 4.3 s after Start, and the text hides 0.75 s later.
    /// </summary>
    IEnumerator GeriSayim()
    {
        goText.text = string.Empty;
        // WaitForSeconds runs on scaled time, so opening a freezing menu stalls the countdown
        // until time resumes.
        yield return new WaitForSeconds(2);
        goText.text = "3";
        // Plays the countdown clip once on this GameObject's AudioSource.
        GetComponent<AudioSource>().PlayOneShot(geriSayim);
        yield return new WaitForSeconds(0.9f);
        goText.text = "2";
        yield return new WaitForSeconds(0.7f);
        goText.text = "1";
        yield return new WaitForSeconds(0.7f);
        goText.color = Color.green;
        goText.text = "GO!";
        // From this frame on, Update starts calling the career or free-drift logic.
        oyunBaslar = true;  
        yield return new WaitForSeconds(0.75f);
        goText.gameObject.SetActive(false); 
                 
    }


        /// <summary>
        /// Called only from Update on free runs while the run is active, so it also keeps running
        /// on frames after the timer ends.
        /// </summary>
        void FreeDrift()
        { 
            // Time.deltaTime is 0 while timeScale is 0, so the timer holds still while a menu has
            // time frozen.
            freeDriftTime -= Time.deltaTime;
            kalanYuzde.color = Color.green;
            // Once the timer reaches zero, this branch runs again on every frame. Opening
            // completeMenuFree makes Update freeze time, and the guards below keep each save to a
            // single frame.
            if(freeDriftTime <= 0)
            {
                
                completeMenuFree.SetActive(true);
                // The money shown is a quarter of the drift score, cast to int: a score of 10,000
                // shows 2500.
                driftCompleteMoney.text =""+(int)(driftScore/4);
                bestScoreText.text = "" +(int) driftScore;
                // The best score is kept per level under a "BestScore" key, with 0 if none was
                // saved. On later frames the score equals the stored best, so this block does not
                // run again.
                if(driftScore > PlayerPrefs.GetFloat("BestScore"+levelSayisi)){
                    PlayerPrefs.SetFloat("BestScore"+levelSayisi,driftScore);
                    // A new best is submitted only when CarSelect.baglantiDurumu is true and the
                    // level number is from 1 to 14. The cast to long drops the fraction.
                    if(CarSelect.baglantiDurumu){
                    if(levelSayisi == 1)
                    GooglePlayManager.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_1",(long)driftScore);
                    
                    else if(levelSayisi == 2)                    
                    GooglePlayManager.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_2",(long)driftScore);
                    
                    else if(levelSayisi == 3)                    
                    GooglePlayManager.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_3",(long)driftScore);
                    
                    else if(levelSayisi == 4)                    
                    GooglePlayManager.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_4",(long)driftScore);
                    
                    else if(levelSayisi == 5)                    
                    GooglePlayManager.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_5",(long)driftScore);
                    
                    else if(levelSayisi == 6)                    
                    GooglePlayManager.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_6",(long)driftScore);
                    
                    else if(levelSayisi == 7)                    
                    GooglePlayManager.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_7",(long)driftScore);
                    
                    else if(levelSayisi == 8)                    
                    GooglePlayManager.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_8",(long)driftScore);
                    
                    else if(levelSayisi == 9)                    
                    GooglePlayManager.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_9",(long)driftScore);
                    
                    else if(levelSayisi == 10)                    
                    GooglePlayManager.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_10",(long)driftScore);
                    
                    else if(levelSayisi == 11)                    
                    GooglePlayManager.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_11",(long)driftScore);
                    
                    else if(levelSayisi == 12)                    
                    GooglePlayManager.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_12",(long)driftScore);
                    
                    else if(levelSayisi == 13)                    
                    GooglePlayManager.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_13",(long)driftScore);
                    
                    else if(levelSayisi == 14)                    
                    GooglePlayManager.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_14",(long)driftScore);                    
                    }
                    
                    // This chain has no final else, so with any other language bestText keeps its
                    // existing text.
                    if(dilPaketi == "Turkish")
                    {
                    bestText.text = "En Yüksek Skorum";
                    }
                    else if(dilPaketi == "French")
                    {
                    bestText.text = "Mon score élevé";
                    }
                     else if(dilPaketi == "Portuguese")
                    {
                    bestText.text = "A minha pontuação elevada";
                    }
                     else if(dilPaketi == "German")
                    {
                    bestText.text = "Meine hohe Punktzahl";
                    }
                    else if (dilPaketi == "Spanish")
                    {
                       bestText.text ="Mi puntuación más alta"; 
                    }
                     else if(dilPaketi == "Italian")
                    {
                    bestText.text = "Il mio punteggio più alto";
                    } 
                     else if(dilPaketi == "Chinese")
                    {
                    bestText.text = "我的最高得分";
                    }
                     

                    bestText.color = Color.green;
                    bestScoreText.color = Color.green;        
                }
                 // Adds a quarter of the score once. The flag turns false only when the new total
                 // differs from the stored one, so a score of 0 leaves it true and the block
                 // repeats with nothing added.
                 if(freeOyunBitti){
                toplamPara = toplamPara + (driftScore/4);
                 if(toplamPara != PlayerPrefs.GetFloat("ToplamPara")){
                freeOyunBitti = false;    
                }
                else{
                    freeOyunBitti = true;
                }
                PlayerPrefs.SetFloat("ToplamPara",toplamPara);
                 }

                // Hides the game-over menu on the free-drift complete screen.
                gameOverMenu.SetActive(false);
                kalanYuzde.text = "0 : 0";
            }
            else
            {

                // Example: 75.4 s left gives (int)75 / 60 = 1 minute and 75 % 60 = 15 seconds, so
                // the text reads "1:15". Seconds have no leading zero, so 65 s reads "1:5".
                float minutes = Mathf.Floor((int) freeDriftTime / 60);
                float seconds = (int) freeDriftTime % 60 ;
                kalanYuzde.text = minutes + ":" + seconds;

                // In the last ten seconds the timer turns red and the onSaniyeKalan object is
                // shown.
                if(freeDriftTime <= 10f)
                {
                    kalanYuzde.color = Color.red;
                    onSaniyeKalan.SetActive(true);
                }
            }
        }


    /// <summary>
    /// Works as a state machine on yolKacinci. Each frame it sets aracFinishMesafe to the straight
    /// distance to the current target plus every segment from that waypoint to the end, then
    /// advances once the car is inside yolYariCap. Some transitions also turn the next waypoint
    /// into a tagged trigger. The short and long routes repeat the same pattern with 14 and 24
    /// target indices.
    /// </summary>
    void YolHesapla()
    {
        // The short route runs through waypoints 1 to 14.
        if(!yolUzun)
        {
            if(yolKacinci == 1)
            {
            // Segment 0 is in the total but never in this sum. Example: a car standing on waypoint
            // 0 has remaining = distance to waypoint 1 plus segments 1 to 13, which is the whole
            // total, so progress starts near 0%.
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[1] + yolUzaklik[2] 
            + yolUzaklik[3]+ yolUzaklik[4]+ yolUzaklik[5]+ yolUzaklik[6] + yolUzaklik[7] + yolUzaklik[8] + yolUzaklik[9]+ yolUzaklik[10] + yolUzaklik[11]
            + yolUzaklik[12]+ yolUzaklik[13];
                // Advances at most one waypoint per frame and only by getting close. A car that
                // skips past a waypoint outside the radius keeps aiming back at it.
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 2;}
                
            }
            else if(yolKacinci == 2)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[2] + yolUzaklik[3]
            + yolUzaklik[4] + yolUzaklik[5] + yolUzaklik[6] + yolUzaklik[7] + yolUzaklik[8] + yolUzaklik[9] + yolUzaklik[10]
            + yolUzaklik[11] + yolUzaklik[12] + yolUzaklik[13];
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 3;}
            }
            else if(yolKacinci == 3)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[3] + yolUzaklik[4] 
            + yolUzaklik[5] + yolUzaklik[6] + yolUzaklik[7] + yolUzaklik[8] + yolUzaklik[9] + yolUzaklik[10] + yolUzaklik[11]
            + yolUzaklik[12] + yolUzaklik[13];
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap )
                {                    
                    // On reaching waypoint 3, waypoint 4 gets the "Puan" tag and a trigger
                    // BoxCollider, so the car can enter it as a trigger. Waypoints 7 and 10 get
                    // the same treatment further on.
                    yolMesafe[yolKacinci + 1].tag = "Puan" ;
                    yolMesafe[yolKacinci + 1].gameObject.AddComponent<BoxCollider>();                    
                    yolMesafe[yolKacinci + 1].gameObject.GetComponent<Collider>().isTrigger = true ;
                    yolKacinci = 4;
                }
                
            }
            else if(yolKacinci == 4)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[4] + yolUzaklik[5]
            + yolUzaklik[6] + yolUzaklik[7] + yolUzaklik[8] + yolUzaklik[9] + yolUzaklik[10] + yolUzaklik[11] + yolUzaklik[12] + yolUzaklik[13];
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap )
                {                    
                     
                    yolKacinci = 5;
                }
            }
            else if(yolKacinci == 5)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[5] + yolUzaklik[6] 
            + yolUzaklik[7] + yolUzaklik[8] + yolUzaklik[9] + yolUzaklik[10] + yolUzaklik[11] + yolUzaklik[12] + yolUzaklik[13];
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 6;}
            }
            else if(yolKacinci == 6)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[6] + yolUzaklik[7] 
            + yolUzaklik[8] + yolUzaklik[9] + yolUzaklik[10] + yolUzaklik[11] + yolUzaklik[12] + yolUzaklik[13];
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap )
                {
                    
                    
                    yolMesafe[yolKacinci + 1].gameObject.tag = "Puan" ;
                    yolMesafe[yolKacinci + 1].gameObject.AddComponent<BoxCollider>();                    
                    yolMesafe[yolKacinci + 1].gameObject.GetComponent<Collider>().isTrigger = true ;
                    yolKacinci = 7;
                }
            }
            else if(yolKacinci == 7)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[7] + yolUzaklik[8] 
            + yolUzaklik[9] + yolUzaklik[10] + yolUzaklik[11] + yolUzaklik[12] + yolUzaklik[13];
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 8;}
            }
            else if(yolKacinci == 8)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[8] + yolUzaklik[9]
            + yolUzaklik[10] + yolUzaklik[11] + yolUzaklik[12] + yolUzaklik[13];
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 9;}
            }
            else if(yolKacinci == 9)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[9] + yolUzaklik[10] 
            + yolUzaklik[11] + yolUzaklik[12] + yolUzaklik[13];
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap )
                { 
                    
                    yolMesafe[yolKacinci + 1].gameObject.tag = "Puan" ;
                    yolMesafe[yolKacinci + 1].gameObject.AddComponent<BoxCollider>();                    
                    yolMesafe[yolKacinci + 1].gameObject.GetComponent<Collider>().isTrigger = true ;
                    yolKacinci = 10;
                }
            }
            else if(yolKacinci == 10)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[10] + yolUzaklik[11] 
            + yolUzaklik[12] + yolUzaklik[13];
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 11;}
            }
            else if(yolKacinci == 11)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[11] + yolUzaklik[12] 
            + yolUzaklik[13];
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 12;}
            }
            else if(yolKacinci == 12)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[12] + yolUzaklik[13];
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 13;}
            }
            else if(yolKacinci == 13)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[13];
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap )
                {
                    // On reaching waypoint 13, waypoint 14 becomes a trigger tagged "finish".
                    yolMesafe[yolKacinci + 1].gameObject.tag = "finish" ;
                    yolMesafe[yolKacinci + 1].gameObject.AddComponent<BoxCollider>();                    
                    yolMesafe[yolKacinci + 1].gameObject.GetComponent<Collider>().isTrigger = true ;
                    yolKacinci = 14;
                }
            }
            else if(yolKacinci == 14)
            {
            // At the last stage only the straight distance to the finish waypoint remains, so the
            // percentage approaches 100 as the car closes in.
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position);
            }
           

        }
        else if(yolUzun)
        {
              if(yolKacinci == 1)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[1] + yolUzaklik[2] 
            + yolUzaklik[3]+ yolUzaklik[4]+ yolUzaklik[5]+ yolUzaklik[6] + yolUzaklik[7] + yolUzaklik[8] + yolUzaklik[9]+ yolUzaklik[10] + yolUzaklik[11]
            + yolUzaklik[12]+ yolUzaklik[13]+ yolUzaklik[14]+ yolUzaklik[15]+ yolUzaklik[16]+ yolUzaklik[17] + yolUzaklik[18] + yolUzaklik[19] 
            + yolUzaklik[20]+ yolUzaklik[21] + yolUzaklik[22]+ yolUzaklik[23]+ yolUzaklik[24]  ;
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 2;}
                
            }
            else if(yolKacinci == 2)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[2] + yolUzaklik[3]
            + yolUzaklik[4] + yolUzaklik[5] + yolUzaklik[6] + yolUzaklik[7] + yolUzaklik[8] + yolUzaklik[9] + yolUzaklik[10]
            + yolUzaklik[11] + yolUzaklik[12] + yolUzaklik[13] + yolUzaklik[14] + yolUzaklik[15] + yolUzaklik[16] + yolUzaklik[17] + yolUzaklik[18] 
            + yolUzaklik[19] + yolUzaklik[20] + yolUzaklik[21] + yolUzaklik[22]+ yolUzaklik[23]+ yolUzaklik[24]  ;
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 3;}
            }
            else if(yolKacinci == 3)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[3] + yolUzaklik[4] 
            + yolUzaklik[5] + yolUzaklik[6] + yolUzaklik[7] + yolUzaklik[8] + yolUzaklik[9] + yolUzaklik[10] + yolUzaklik[11]
            + yolUzaklik[12] + yolUzaklik[13] + yolUzaklik[14] + yolUzaklik[15] + yolUzaklik[16] + yolUzaklik[17] + yolUzaklik[18] + yolUzaklik[19] 
            + yolUzaklik[20] + yolUzaklik[21] + yolUzaklik[22] + yolUzaklik[23]+ yolUzaklik[24]  ;
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap )
                {                    
                    yolMesafe[yolKacinci + 1].tag = "Puan" ;
                    yolMesafe[yolKacinci + 1].gameObject.AddComponent<BoxCollider>();                    
                    yolMesafe[yolKacinci + 1].gameObject.GetComponent<Collider>().isTrigger = true ;
                    yolKacinci = 4;
                }
                
            }
            else if(yolKacinci == 4)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[4] + yolUzaklik[5]
            + yolUzaklik[6] + yolUzaklik[7] + yolUzaklik[8] + yolUzaklik[9] + yolUzaklik[10] + yolUzaklik[11] + yolUzaklik[12]
            + yolUzaklik[13] + yolUzaklik[14] + yolUzaklik[15] + yolUzaklik[16] + yolUzaklik[17] + yolUzaklik[18] + yolUzaklik[19]
            + yolUzaklik[20] + yolUzaklik[21] + yolUzaklik[22] + yolUzaklik[23] + yolUzaklik[24]  ;
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap )
                {                    
                     
                    yolKacinci = 5;
                }
            }
            else if(yolKacinci == 5)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[5] + yolUzaklik[6] 
            + yolUzaklik[7] + yolUzaklik[8] + yolUzaklik[9] + yolUzaklik[10] + yolUzaklik[11] + yolUzaklik[12] + yolUzaklik[13]
            + yolUzaklik[14] + yolUzaklik[15] + yolUzaklik[16] + yolUzaklik[17] + yolUzaklik[18] + yolUzaklik[19]
            + yolUzaklik[20] + yolUzaklik[21] + yolUzaklik[22] + yolUzaklik[23] + yolUzaklik[24]  ;
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 6;}
            }
            else if(yolKacinci == 6)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[6] + yolUzaklik[7] 
            + yolUzaklik[8] + yolUzaklik[9] + yolUzaklik[10] + yolUzaklik[11] + yolUzaklik[12] + yolUzaklik[13]
            + yolUzaklik[14] + yolUzaklik[15] + yolUzaklik[16] + yolUzaklik[17] + yolUzaklik[18] + yolUzaklik[19]
            + yolUzaklik[20] + yolUzaklik[21] + yolUzaklik[22] + yolUzaklik[23] + yolUzaklik[24]  ;
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap )
                {
                    
                    
                    yolMesafe[yolKacinci + 1].gameObject.tag = "Puan" ;
                    yolMesafe[yolKacinci + 1].gameObject.AddComponent<BoxCollider>();                    
                    yolMesafe[yolKacinci + 1].gameObject.GetComponent<Collider>().isTrigger = true ;
                    yolKacinci = 7;
                }
            }
            else if(yolKacinci == 7)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[7] + yolUzaklik[8] 
            + yolUzaklik[9] + yolUzaklik[10] + yolUzaklik[11] + yolUzaklik[12] + yolUzaklik[13] + yolUzaklik[14] 
            + yolUzaklik[15] + yolUzaklik[16] + yolUzaklik[17] + yolUzaklik[18] + yolUzaklik[19] + yolUzaklik[20]
            + yolUzaklik[21] + yolUzaklik[22] + yolUzaklik[23] + yolUzaklik[24]  ;
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 8;}
            }
            else if(yolKacinci == 8)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[8] + yolUzaklik[9]
            + yolUzaklik[10] + yolUzaklik[11] + yolUzaklik[12] + yolUzaklik[13] + yolUzaklik[14] + yolUzaklik[15] + yolUzaklik[16]
            + yolUzaklik[17] + yolUzaklik[18] + yolUzaklik[19] + yolUzaklik[20] + yolUzaklik[21] + yolUzaklik[22] + yolUzaklik[23] + yolUzaklik[24]  ;
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 9;}
            }
            else if(yolKacinci == 9)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[9] + yolUzaklik[10] 
            + yolUzaklik[11] + yolUzaklik[12] + yolUzaklik[13] + yolUzaklik[14] + yolUzaklik[15] + yolUzaklik[16] + yolUzaklik[17]
            + yolUzaklik[18] + yolUzaklik[19] + yolUzaklik[20] + yolUzaklik[21] + yolUzaklik[22] + yolUzaklik[23] + yolUzaklik[24]  ;
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap )
                { 
                    
                    yolMesafe[yolKacinci + 1].gameObject.tag = "Puan" ;
                    yolMesafe[yolKacinci + 1].gameObject.AddComponent<BoxCollider>();                    
                    yolMesafe[yolKacinci + 1].gameObject.GetComponent<Collider>().isTrigger = true ;
                    yolKacinci = 10;
                }
            }
            else if(yolKacinci == 10)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[10] + yolUzaklik[11] 
            + yolUzaklik[12] + yolUzaklik[13] + yolUzaklik[14] + yolUzaklik[15] + yolUzaklik[16] + yolUzaklik[17] + yolUzaklik[18] 
            + yolUzaklik[19] + yolUzaklik[20] + yolUzaklik[21] + yolUzaklik[22] + yolUzaklik[23] + yolUzaklik[24]  ;
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 11;}
            }
            else if(yolKacinci == 11)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[11] + yolUzaklik[12] + yolUzaklik[13] 
            + yolUzaklik[14] + yolUzaklik[15] + yolUzaklik[16] + yolUzaklik[17] + yolUzaklik[18] + yolUzaklik[19]+ yolUzaklik[20]
            + yolUzaklik[21] + yolUzaklik[22] + yolUzaklik[23] + yolUzaklik[24]  ;
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 12;}
            }
            else if(yolKacinci == 12)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[12] + yolUzaklik[13] + yolUzaklik[14]
            + yolUzaklik[15] + yolUzaklik[16] + yolUzaklik[17] + yolUzaklik[18]+ yolUzaklik[19]+ yolUzaklik[20]
            + yolUzaklik[21] + yolUzaklik[22] + yolUzaklik[23] + yolUzaklik[24]  ;
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 13;}
            }
            else if(yolKacinci == 13)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[13] + yolUzaklik[14]+ yolUzaklik[15]
            + yolUzaklik[16] + yolUzaklik[17] + yolUzaklik[18]+ yolUzaklik[19]+ yolUzaklik[20]+ yolUzaklik[21] + yolUzaklik[22]+ yolUzaklik[23]
            + yolUzaklik[24]  ;
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap )
                {
                    // Unlike the short route, reaching waypoint 13 here makes waypoint 14 a "Puan"
                    // trigger. Waypoint 18 is added later, after waypoint 17.
                    yolMesafe[yolKacinci + 1].gameObject.tag = "Puan" ;
                    yolMesafe[yolKacinci + 1].gameObject.AddComponent<BoxCollider>();                    
                    yolMesafe[yolKacinci + 1].gameObject.GetComponent<Collider>().isTrigger = true ;
                    yolKacinci = 14;
                }
            }
            else if(yolKacinci == 14)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[14] + yolUzaklik[15]+ yolUzaklik[16] 
            + yolUzaklik[17] + yolUzaklik[18]+ yolUzaklik[19]+ yolUzaklik[20]+ yolUzaklik[21] + yolUzaklik[22]+ yolUzaklik[23]
            + yolUzaklik[24]  ;
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 15;}
            }
            else if(yolKacinci == 15)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[15] + yolUzaklik[16] + yolUzaklik[17]
            + yolUzaklik[18]+ yolUzaklik[19]+ yolUzaklik[20]+ yolUzaklik[21] + yolUzaklik[22]+ yolUzaklik[23] + yolUzaklik[24]  ;
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 16;}
            }
            else if(yolKacinci == 16)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[16] + yolUzaklik[17] + yolUzaklik[18]
            + yolUzaklik[19] + yolUzaklik[20] + yolUzaklik[21] + yolUzaklik[22]+ yolUzaklik[23]+ yolUzaklik[24]  ;
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 17;}
            }
            else if(yolKacinci == 17)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[17] + yolUzaklik[18] + yolUzaklik[19]
            + yolUzaklik[20] + yolUzaklik[21] + yolUzaklik[22]+ yolUzaklik[23]+ yolUzaklik[24]  ;
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap )
                {
                    
                    
                    yolMesafe[yolKacinci + 1].gameObject.tag = "Puan" ;
                    yolMesafe[yolKacinci + 1].gameObject.AddComponent<BoxCollider>();                    
                    yolMesafe[yolKacinci + 1].gameObject.GetComponent<Collider>().isTrigger = true ;
                    yolKacinci = 18;
                }
            }
            else if(yolKacinci == 18)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[18] + yolUzaklik[19] + yolUzaklik[20]
            + yolUzaklik[21] + yolUzaklik[22]+ yolUzaklik[23]+ yolUzaklik[24]  ;
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 19;}
            }
            else if(yolKacinci == 19)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[19] + yolUzaklik[20] + yolUzaklik[21] 
            + yolUzaklik[22] + yolUzaklik[23] + yolUzaklik[24];
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 20;}
            }
            else if(yolKacinci == 20)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[20] + yolUzaklik[21] + yolUzaklik[22]
            + yolUzaklik[23] + yolUzaklik[24];
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 21;}
            }
            else if(yolKacinci == 21)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[21] + yolUzaklik[22]+ yolUzaklik[23]
            + yolUzaklik[24];
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 22;}
            }
            else if(yolKacinci == 22)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[22]+ yolUzaklik[23]+ yolUzaklik[24];
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap ){yolKacinci = 23;}
            }
            else if(yolKacinci == 23)
            {

            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) + yolUzaklik[23] + yolUzaklik[24];
                if(Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position) < yolYariCap )
                {
                    // On reaching waypoint 23, waypoint 24 becomes a trigger tagged "finish".
                    yolMesafe[yolKacinci + 1].gameObject.tag = "finish" ;
                    yolMesafe[yolKacinci + 1].gameObject.AddComponent<BoxCollider>();                    
                    yolMesafe[yolKacinci + 1].gameObject.GetComponent<Collider>().isTrigger = true ;
                    yolKacinci = 24;
                }
            }
            else if(yolKacinci == 24)
            {
            aracFinishMesafe = Vector3.Distance(playerObj.transform.position,yolMesafe[yolKacinci].position);
            }
        }
        // Example: with a total of 1000 and 250 remaining, 100 − (100 × 250 / 1000) = 75, shown as
        // "% 75". A car farther away than the full route length shows a negative value.
        yolKalan = 100 - ((100*aracFinishMesafe)/toplamYolUzaklik);
            kalanYuzde.text = "% " + (int) yolKalan;
    }
    /// <summary>
    /// Measures whether the car points away from its current target waypoint and ends the run after
    /// a sustained wrong-way stretch.
    /// </summary>
    void TersYon()
    {
        // Uses the same yolKacinci as YolHesapla, so the reference direction moves forward as
        // waypoints are reached.
        Vector3 targetDir = yolMesafe[yolKacinci].position - playerObj.transform.position ;
        Vector3 forward = playerObj.transform.forward;

        float angle = Vector3.Angle(targetDir,forward);
        // Vector3.Angle returns 0 to 180 degrees. Above 150, the car points within 30 degrees of
        // straight away from the target.
        if(angle > 150 )
        {
            tersResim.enabled = true;
            tersYonZaman += Time.deltaTime;
            // More than 7 continuous seconds facing away sets the car's gameOver flag, and Update
            // then shows the game-over menu.
            if(tersYonZaman > 7f)
            {
                arabaOzellik.gameOver = true;
            }
        }
        else
        {
            tersResim.enabled = false;
            tersYonZaman = 0;
        }
    }

    /// <summary>
    /// Reloads the current scene. Time is restored first, and Start on the new instance resets the
    /// static oyunBaslar.
    /// </summary>
    public void Restart()
    {
        Time.timeScale = 1 ;
        // Application.LoadLevel with the loaded index reloads this same scene from scratch,
        // dropping all per-run fields.
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Sets time running and hides the pause menu. Update then restores the saved volume on the
    /// next unfrozen frame, unless another freezing menu is still open.
    /// </summary>
    public void Resume()
    {
        Time.timeScale = 1 ;
        pauseMenu.SetActive(false);
    }

    /// <summary>
    /// Loads "CarScene" without touching Time.timeScale; this controller's Start resets it whenever
    /// a run scene loads again.
    /// </summary>
    public void MainMenu()
    {
        Application.LoadLevel("CarScene");
    }

    /// <summary>
    /// Freezes time and opens the pause menu. Update sees the menu active on its next frame and
    /// mutes the audio.
    /// </summary>
    public void PauseButon()
    {
        Time.timeScale = 0 ;
        pauseMenu.SetActive(true);
    }
}
