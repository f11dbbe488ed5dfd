/*
 * Runs a car selection menu in which a static index picks one of seven car objects. The arrow
 * handlers step that index, and ShowCar activates the matching car, writes its price label and
 * sets three slider values. Money and ownership of the cars at indices 2 to 6 are kept in
 * PlayerPrefs. Start loads them; SelectCar either buys the shown car or, when it is free or owned,
 * swaps to the level menu, and then saves the money. Update rebuilds the navigation buttons and
 * the localized select or buy label every frame, rewarded ads add money, and CarColor tints the
 * selected car's material.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Collections;
using System.Xml.Serialization;
using System.Xml.Schema;

/// <summary>
/// Expects an AudioSource on the same GameObject, because SelectCar plays through
/// GetComponent&lt;AudioSource&gt;. It also needs inspector arrays with at least seven cars and
/// seven prices, three sliders, two entries each in activeButon and yeterliParaYok, seven materials
/// and nine colors.
/// </summary>
public class CarSelect : MonoBehaviour
{
    /// <summary>
    /// ShowCar activates the entry of cars that matches the index and deactivates the rest.
    /// activeButon holds the two navigation buttons that Update hides at the ends of the list.
    /// yeterliParaYok holds two panels: index 0 opens while watchVideoAcik is true and index 1
    /// opens after it turns false.
    /// </summary>
    public GameObject[] cars, activeButon, yeterliParaYok;
    /// <summary>
    /// Static, so the chosen index survives scene loads for the rest of the session. Start calls
    /// ShowCar with whatever value it still holds.
    /// </summary>
    public static int secilenArabaNo;
    public Slider[] carSlider;
    public Text toplamParaText, arabaFiyatText, carSelectButtonText;
    public Image carSelectButtonImage;
    /// <summary>
    /// Length of the car list used by Update's modulo checks. With 7, index 0 hides the first
    /// navigation button and index 6 hides the second.
    /// </summary>
    private int kacArabaVar = 7;
    /// <summary>
    /// Ownership flags for indices 2 to 6. The value 1 means owned; any other value, including the
    /// 0 returned for a missing key, means the car still has to be bought.
    /// </summary>
    private int car3, car4, car5, car6, car7;
    /// <summary>
    /// Prices indexed by car number. Only entries 2 to 6 are read, but the indices used mean the
    /// array needs at least seven elements.
    /// </summary>
    public int[] arabaFiyat;
    /// <summary>
    /// Start replaces the 1000 initializer with the saved ToplamPara value, which is 0 when that
    /// key was never written.
    /// </summary>
    private float toplamPara = 1000f;
    public AudioClip selectSes;
    /// <summary>
    /// Decides which not-enough-money panel SelectCar opens. WatchVideo turns it off once a
    /// rewarded call finds reklamSay at 3 or more.
    /// </summary>
    private bool watchVideoAcik = true;
    public GameObject carSelectMenu, levelSelectMenu, careerButton, freeDriftButton, paintButton, carBackButton,carPaintPanel,carOzellikPanel,carPanel,freeMoneyMenu;
    public Material [] carMaterial;
    public Color[] colors;
    /// <summary>
    /// Counts every WatchVideo call, including calls where no ad was ready.
    /// </summary>
    private int reklamSay;
    private string dilPaketi;
    /// <summary>
    /// Set by BaglantiTesti when its request completes. Because it is static, the last result is
    /// kept across scene loads until the next test.
    /// </summary>
    public static bool baglantiDurumu ;

    void Start()
    {
        // The language string has to be loaded before any label is written, since Start, Update
        // and ShowCar all branch on it. A missing or unknown value falls through to the English
        // labels.
        dilPaketi = PlayerPrefs.GetString("Dil");
        // Starting the coroutine by name lets the connectivity test run alongside the rest of
        // Start. Its result arrives on a later frame.
        StartCoroutine("BaglantiTesti");
        // Initializes Unity Ads with test mode off. The hediye placement used by WatchVideo and
        // FreeMoneyIzle is checked for readiness through this service.
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        // Sets the initial layout: the car menu, the paint button and the properties panel are
        // shown, while the level menu, both mode buttons, the back button and the paint panel are
        // hidden. CarBack restores the same menu and button layout.
        carSelectMenu.SetActive(true);
        levelSelectMenu.SetActive(false);
        careerButton.SetActive(false);
        freeDriftButton.SetActive(false);
        paintButton.SetActive(true);
        carBackButton.SetActive(false);
        carOzellikPanel.SetActive(true);
        carPaintPanel.SetActive(false);
        // Time.timeScale is global and persists across scene loads, so it is set back to normal
        // speed here.
        Time.timeScale = 1f;
        // Key CarN belongs to index N-1; for example, Car3 is the car at secilenArabaNo 2.
        car3 = PlayerPrefs.GetInt("Car3");
        car4 = PlayerPrefs.GetInt("Car4");
        car5 = PlayerPrefs.GetInt("Car5");
        car6 = PlayerPrefs.GetInt("Car6");
        car7 = PlayerPrefs.GetInt("Car7");
        toplamPara = PlayerPrefs.GetFloat("ToplamPara");
        // The float total is truncated for display, so 1234.9 shows as 1234.
        toplamParaText.text = string.Empty + (int)toplamPara;
        // Writes the free-car price label. ShowCar overwrites it below when the index is 2 to 6.
        if (dilPaketi == "Turkish")
        {
            arabaFiyatText.text = ("Ücretsiz");
        }
        else if (dilPaketi == "French")
        {
            arabaFiyatText.text = ( "gratuit");
        }
        else if (dilPaketi == "Portuguese")
        {
            arabaFiyatText.text = ("livre");
        }
        else if (dilPaketi == "German")
        {
            arabaFiyatText.text = ("kostenlos");
        }
        else if (dilPaketi == "Spanish")
        {
            arabaFiyatText.text = ("libre");
        }
        else if (dilPaketi == "Italian")
        {
            arabaFiyatText.text = ("gratuito");
        }
        else if (dilPaketi == "Chinese")
        {
            arabaFiyatText.text = ("自由");
        }
        else
        {
            arabaFiyatText.text = ("Free");
        }
        // Both not-enough-money panels start hidden, so Update shows carPanel on the first frame.
        yeterliParaYok[0].SetActive(false);
        yeterliParaYok[1].SetActive(false);
        // Shows the car for the index kept in the static field, so coming back to this scene shows
        // the last selected car.
        ShowCar();
    }
    /// <summary>
    /// Checks connectivity by fetching a web page with WWW and yielding until the request finishes.
    /// </summary>
    public IEnumerator BaglantiTesti()
    {
        WWW www = new WWW("https://www.google.com");
        yield return www;

        // Any non-null error string counts as no connection.
        if (www.error != null)
        {
            baglantiDurumu = false;
        }
        else
        {
            baglantiDurumu = true;
            // When online, asks the game-services connection to connect unless it already reports
            // the connected state.
            if (GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED)
            {
                
                GooglePlayConnection.instance.connect();
            }
        }

    }
    // Update is called once per frame
    void Update()
    {
        // carPanel is hidden only while the first not-enough-money panel is open; the second panel
        // leaves it visible.
        if (yeterliParaYok[0].activeSelf)
        {
            carPanel.SetActive(false);
        }
        else
        {
            carPanel.SetActive(true);
        }

        // Escape closes both panels at once, the same way YeterliParaYok does.
        if (yeterliParaYok[0].activeSelf|| yeterliParaYok[1].activeSelf)
        {
           
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                yeterliParaYok[0].SetActive(false);
                yeterliParaYok[1].SetActive(false);
            }
        }
        // Hides the navigation button that would leave the list. Index 0 hides activeButon[0],
        // index 6 hides activeButon[1], and any index in between shows both; for example, 3 % 7 =
        // 3 matches neither end, so both are shown.
        if (secilenArabaNo % kacArabaVar == 0)
        {
            activeButon[0].SetActive(false);
            activeButon[1].SetActive(true);
        }
        else if (secilenArabaNo % kacArabaVar == kacArabaVar - 1)
        {
            activeButon[0].SetActive(true);
            activeButon[1].SetActive(false);
        }
        else if (secilenArabaNo % kacArabaVar != 0 && secilenArabaNo % kacArabaVar != kacArabaVar - 1)
        {
            activeButon[0].SetActive(true);
            activeButon[1].SetActive(true);
        }
        // Rewrites the action label and its colour every frame. Indices 0 and 1 are free and
        // always show the localized select label in green. Indices 2 to 6 show the buy label in
        // red until their ownership flag is 1.
        if (secilenArabaNo == 0)
        {
            if (dilPaketi == "Turkish")
            {
                carSelectButtonText.text =  ("ileri");
            }
            else if (dilPaketi == "French")
            {
                carSelectButtonText.text =  ("Suivant");
            }
            else if (dilPaketi == "Portuguese")
            {
                carSelectButtonText.text =  ("próximo");
            }
            else if (dilPaketi == "German")
            {
                carSelectButtonText.text =  ("Nächster");
            }
            else if (dilPaketi == "Spanish")
            {
                carSelectButtonText.text =  ("siguiente");
            }
            else if (dilPaketi == "Italian")
            {
                carSelectButtonText.text =  ("Successiva");
            }
            else if (dilPaketi == "Chinese")
            {
                carSelectButtonText.text =  ("下一个");
            }
            else
            {
                carSelectButtonText.text =  ("Select Car");
            }
            carSelectButtonImage.color = Color.green;
        }
        else if (secilenArabaNo == 1)
        {

            if (dilPaketi == "Turkish")
            {
                carSelectButtonText.text =  ("ileri");
            }
            else if (dilPaketi == "French")
            {
                carSelectButtonText.text =  ("Suivant");
            }
            else if (dilPaketi == "Portuguese")
            {
                carSelectButtonText.text =  ("próximo");
            }
            else if (dilPaketi == "German")
            {
                carSelectButtonText.text =  ("Nächster");
            }
            else if (dilPaketi == "Spanish")
            {
                carSelectButtonText.text =  ("siguiente");
            }
            else if (dilPaketi == "Italian")
            {
                carSelectButtonText.text =  ("Successiva");
            }
            else if (dilPaketi == "Chinese")
            {
                carSelectButtonText.text =  ("下一个");
            }
            else
            {
                carSelectButtonText.text =  ("Select Car");
            }
            
            carSelectButtonImage.color = Color.green;
        }
        else if (secilenArabaNo == 2)
        {
            // car3 is the flag for index 2. Once SelectCar sets it to 1, the next frame switches
            // this label from buy to select.
            if (car3 != 1)
            {
                
                if (dilPaketi == "Turkish")
                {
                    carSelectButtonText.text =  ("satin al");
                }
                else if (dilPaketi == "French")
                {
                    carSelectButtonText.text =  ("acheter");
                }
                else if (dilPaketi == "Portuguese")
                {
                    carSelectButtonText.text =  ("comprar");
                }
                else if (dilPaketi == "German")
                {
                    carSelectButtonText.text =  ("kaufen");
                }
                else if (dilPaketi == "Spanish")
                {
                    carSelectButtonText.text =  ("comprar");
                }
                else if (dilPaketi == "Italian")
                {
                    carSelectButtonText.text =  ("acquista");
                }
                else if (dilPaketi == "Chinese")
                {
                    carSelectButtonText.text =  ("购买");
                }
                else
                {
                    carSelectButtonText.text =  ("Buy");
                }
                
                carSelectButtonImage.color = Color.red;
            }
            else if (car3 == 1)
            {
                if (dilPaketi == "Turkish")
                {
                    carSelectButtonText.text =  ("ileri");
                }
                else if (dilPaketi == "French")
                {
                    carSelectButtonText.text =  ("Suivant");
                }
                else if (dilPaketi == "Portuguese")
                {
                    carSelectButtonText.text =  ("próximo");
                }
                else if (dilPaketi == "German")
                {
                    carSelectButtonText.text = ("Nächster");
                }
                else if (dilPaketi == "Spanish")
                {
                    carSelectButtonText.text =  ("siguiente");
                }
                else if (dilPaketi == "Italian")
                {
                    carSelectButtonText.text =  ("Successiva");
                }
                else if (dilPaketi == "Chinese")
                {
                    carSelectButtonText.text =  ("下一个");
                }
                else
                {
                    carSelectButtonText.text =  ("Select Car");
                }

                carSelectButtonImage.color = Color.green;
            }
        }
        else if (secilenArabaNo == 3)
        {
            // Same rule as index 2, using the car4 flag.
            if (car4 != 1)
            {
                if (dilPaketi == "Turkish")
                {
                    carSelectButtonText.text =  ("satin al");
                }
                else if (dilPaketi == "French")
                {
                    carSelectButtonText.text =  ("acheter");
                }
                else if (dilPaketi == "Portuguese")
                {
                    carSelectButtonText.text =  ("comprar");
                }
                else if (dilPaketi == "German")
                {
                    carSelectButtonText.text =  ("kaufen");
                }
                else if (dilPaketi == "Spanish")
                {
                    carSelectButtonText.text =  ("comprar");
                }
                else if (dilPaketi == "Italian")
                {
                    carSelectButtonText.text =  ("acquista");
                }
                else if (dilPaketi == "Chinese")
                {
                    carSelectButtonText.text =  ("购买");
                }
                else
                {
                    carSelectButtonText.text =  ("Buy");
                }
                carSelectButtonImage.color = Color.red;
            }
            else if (car4 == 1)
            {
                if (dilPaketi == "Turkish")
                {
                    carSelectButtonText.text =  ("ileri");
                }
                else if (dilPaketi == "French")
                {
                    carSelectButtonText.text =  ("Suivant");
                }
                else if (dilPaketi == "Portuguese")
                {
                    carSelectButtonText.text =  ("próximo");
                }
                else if (dilPaketi == "German")
                {
                    carSelectButtonText.text =  ("Nächster");
                }
                else if (dilPaketi == "Spanish")
                {
                    carSelectButtonText.text =  ("siguiente");
                }
                else if (dilPaketi == "Italian")
                {
                    carSelectButtonText.text =  ("Successiva");
                }
                else if (dilPaketi == "Chinese")
                {
                    carSelectButtonText.text =  ("下一个");
                }
                else
                {
                    carSelectButtonText.text =  ("Select Car");
                }
                carSelectButtonImage.color = Color.green;
            }
        }
        else if (secilenArabaNo == 4)
        {
            // Same rule as index 2, using the car5 flag.
            if (car5 != 1)
            {
                if (dilPaketi == "Turkish")
                {
                    carSelectButtonText.text =  ("satin al");
                }
                else if (dilPaketi == "French")
                {
                    carSelectButtonText.text =  ("acheter");
                }
                else if (dilPaketi == "Portuguese")
                {
                    carSelectButtonText.text =  ("comprar");
                }
                else if (dilPaketi == "German")
                {
                    carSelectButtonText.text =  ("kaufen");
                }
                else if (dilPaketi == "Spanish")
                {
                    carSelectButtonText.text =  ("comprar");
                }
                else if (dilPaketi == "Italian")
                {
                    carSelectButtonText.text =  ("acquista");
                }
                else if (dilPaketi == "Chinese")
                {
                    carSelectButtonText.text =  ("购买");
                }
                else
                {
                    carSelectButtonText.text =  ("Buy");
                }
                carSelectButtonImage.color = Color.red;
            }
            else if (car5 == 1)
            {
                if (dilPaketi == "Turkish")
                {
                    carSelectButtonText.text =  ("ileri");
                }
                else if (dilPaketi == "French")
                {
                    carSelectButtonText.text =  ("Suivant");
                }
                else if (dilPaketi == "Portuguese")
                {
                    carSelectButtonText.text =  ("próximo");
                }
                else if (dilPaketi == "German")
                {
                    carSelectButtonText.text =  ("Nächster");
                }
                else if (dilPaketi == "Spanish")
                {
                    carSelectButtonText.text =  ("siguiente");
                }
                else if (dilPaketi == "Italian")
                {
                    carSelectButtonText.text =  ("Successiva");
                }
                else if (dilPaketi == "Chinese")
                {
                    carSelectButtonText.text =  ("下一个");
                }
                else
                {
                    carSelectButtonText.text =  ("Select Car");
                }
                carSelectButtonImage.color = Color.green;
            }
        }
        else if (secilenArabaNo == 5)
        {
            // Same rule as index 2, using the car6 flag.
            if (car6 != 1)
            {
                if (dilPaketi == "Turkish")
                {
                    carSelectButtonText.text =  ("satin al");
                }
                else if (dilPaketi == "French")
                {
                    carSelectButtonText.text =  ("acheter");
                }
                else if (dilPaketi == "Portuguese")
                {
                    carSelectButtonText.text =  ("comprar");
                }
                else if (dilPaketi == "German")
                {
                    carSelectButtonText.text =  ("kaufen");
                }
                else if (dilPaketi == "Spanish")
                {
                    carSelectButtonText.text =  ("comprar");
                }
                else if (dilPaketi == "Italian")
                {
                    carSelectButtonText.text =  ("acquista");
                }
                else if (dilPaketi == "Chinese")
                {
                    carSelectButtonText.text =  ("购买");
                }
                else
                {
                    carSelectButtonText.text =  ("Buy");
                }
                carSelectButtonImage.color = Color.red;
            }
            else if (car6 == 1)
            {
                if (dilPaketi == "Turkish")
                {
                    carSelectButtonText.text =  ("ileri");
                }
                else if (dilPaketi == "French")
                {
                    carSelectButtonText.text =  ("Suivant");
                }
                else if (dilPaketi == "Portuguese")
                {
                    carSelectButtonText.text =  ("próximo");
                }
                else if (dilPaketi == "German")
                {
                    carSelectButtonText.text =  ("Nächster");
                }
                else if (dilPaketi == "Spanish")
                {
                    carSelectButtonText.text =  ("siguiente");
                }
                else if (dilPaketi == "Italian")
                {
                    carSelectButtonText.text =  ("Successiva");
                }
                else if (dilPaketi == "Chinese")
                {
                    carSelectButtonText.text =  ("下一个");
                }
                else
                {
                    carSelectButtonText.text =  ("Select Car");
                }
                carSelectButtonImage.color = Color.green;
            }
        }
        else if (secilenArabaNo == 6)
        {
            // Same rule as index 2, using the car7 flag.
            if (car7 != 1)
            {
                if (dilPaketi == "Turkish")
                {
                    carSelectButtonText.text =  ("satin al");
                }
                else if (dilPaketi == "French")
                {
                    carSelectButtonText.text =  ("acheter");
                }
                else if (dilPaketi == "Portuguese")
                {
                    carSelectButtonText.text =  ("comprar");
                }
                else if (dilPaketi == "German")
                {
                    carSelectButtonText.text =  ("kaufen");
                }
                else if (dilPaketi == "Spanish")
                {
                    carSelectButtonText.text =  ("comprar");
                }
                else if (dilPaketi == "Italian")
                {
                    carSelectButtonText.text =  ("acquista");
                }
                else if (dilPaketi == "Chinese")
                {
                    carSelectButtonText.text =  ("购买");
                }
                else
                {
                    carSelectButtonText.text =  ("Buy");
                }
                carSelectButtonImage.color = Color.red;

            }
            else if (car7 == 1)
            {
                if (dilPaketi == "Turkish")
                {
                    carSelectButtonText.text =  ("ileri");
                }
                else if (dilPaketi == "French")
                {
                    carSelectButtonText.text =  ("Suivant");
                }
                else if (dilPaketi == "Portuguese")
                {
                    carSelectButtonText.text =  ("próximo");
                }
                else if (dilPaketi == "German")
                {
                    carSelectButtonText.text = ("Nächster");
                }
                else if (dilPaketi == "Spanish")
                {
                    carSelectButtonText.text =  ("siguiente");
                }
                else if (dilPaketi == "Italian")
                {
                    carSelectButtonText.text =  ("Successiva");
                }
                else if (dilPaketi == "Chinese")
                {
                    carSelectButtonText.text =  ("下一个");
                }
                else
                {
                    carSelectButtonText.text =  ("Select Car");
                }
                carSelectButtonImage.color = Color.green;
            }
        }

        // Refreshes the money text every frame, so totals changed by purchases or ad rewards show
        // up, truncated to an integer.
        toplamParaText.text = string.Empty + (int)toplamPara;
    }
    /// <summary>
    /// Steps the index up by one and redraws. The range 0 to 6 is kept by the end buttons that
    /// Update hides, not by this method.
    /// </summary>
    public void ArabaDegisSaga()
    {
        secilenArabaNo = secilenArabaNo + 1;
        ShowCar();
    }
    /// <summary>
    /// Steps the index down by one and redraws. The first navigation button is hidden at index 0,
    /// which keeps the index from dropping below it.
    /// </summary>
    public void ArabaDegisSola()
    {
        secilenArabaNo = secilenArabaNo - 1;
        ShowCar();
    }
    /// <summary>
    /// Activates the car object for the current index, deactivates the other six, and sets the
    /// price label and the three slider values for that car. An index outside 0 to 6 matches no
    /// case and changes nothing.
    /// </summary>
    void ShowCar()
    {
        switch (secilenArabaNo)
        {
            case 0:
                {
                    secilenArabaNo = 0;
                    cars[0].SetActive(true);
                    cars[1].SetActive(false);
                    cars[2].SetActive(false);
                    cars[3].SetActive(false);
                    cars[4].SetActive(false);
                    cars[5].SetActive(false);
                    cars[6].SetActive(false);
                    // Cars 0 and 1 have no price, so a localized free label is shown instead of an
                    // entry of arabaFiyat.
                    if (dilPaketi == "Turkish")
                    {
                        arabaFiyatText.text = ("Ücretsiz");
                    }
                    else if (dilPaketi == "French")
                    {
                        arabaFiyatText.text = ("gratuit");
                    }
                    else if (dilPaketi == "Portuguese")
                    {
                        arabaFiyatText.text = ("livre");
                    }
                    else if (dilPaketi == "German")
                    {
                        arabaFiyatText.text = ("kostenlos");
                    }
                    else if (dilPaketi == "Spanish")
                    {
                        arabaFiyatText.text = ("libre");
                    }
                    else if (dilPaketi == "Italian")
                    {
                        arabaFiyatText.text = ("gratuito");
                    }
                    else if (dilPaketi == "Chinese")
                    {
                        arabaFiyatText.text = ("自由");
                    }
                    else
                    {
                        arabaFiyatText.text = ("Free");
                    }
                    // Each car has fixed slider values that rise with the index, from 0.2, 0.22
                    // and 0.35 here to 0.5, 0.58 and 0.65 for index 6.
                    carSlider[0].value = 0.2f;
                    carSlider[1].value = 0.22f;
                    carSlider[2].value = 0.35f;
                    break;
                }
            case 1:
                {
                    secilenArabaNo = 1;
                    cars[0].SetActive(false);
                    cars[1].SetActive(true);
                    cars[2].SetActive(false);
                    cars[3].SetActive(false);
                    cars[4].SetActive(false);
                    cars[5].SetActive(false);
                    cars[6].SetActive(false);
                    if (dilPaketi == "Turkish")
                    {
                        arabaFiyatText.text = ("Ücretsiz");
                    }
                    else if (dilPaketi == "French")
                    {
                        arabaFiyatText.text = ("gratuit");
                    }
                    else if (dilPaketi == "Portuguese")
                    {
                        arabaFiyatText.text = ("livre");
                    }
                    else if (dilPaketi == "German")
                    {
                        arabaFiyatText.text = ("kostenlos");
                    }
                    else if (dilPaketi == "Spanish")
                    {
                        arabaFiyatText.text = ("libre");
                    }
                    else if (dilPaketi == "Italian")
                    {
                        arabaFiyatText.text = ("gratuito");
                    }
                    else if (dilPaketi == "Chinese")
                    {
                        arabaFiyatText.text = ("自由");
                    }
                    else
                    {
                        arabaFiyatText.text = ("Free");
                    }
                    carSlider[0].value = 0.25f;
                    carSlider[1].value = 0.33f;
                    carSlider[2].value = 0.40f;
                    break;
                }
            case 2:
                {
                    secilenArabaNo = 2;
                    cars[0].SetActive(false);
                    cars[1].SetActive(false);
                    cars[2].SetActive(true);
                    cars[3].SetActive(false);
                    cars[4].SetActive(false);
                    cars[5].SetActive(false);
                    cars[6].SetActive(false);
                    // Prices for indices 2 to 6 are shown as the bare number from arabaFiyat, with
                    // no localization.
                    arabaFiyatText.text =  string.Empty + arabaFiyat[2];
                    carSlider[0].value = 0.3f;
                    carSlider[1].value = 0.4f;
                    carSlider[2].value = 0.45f;
                    break;
                }
            case 3:
                {
                    secilenArabaNo = 3;
                    cars[0].SetActive(false);
                    cars[1].SetActive(false);
                    cars[2].SetActive(false);
                    cars[3].SetActive(true);
                    cars[4].SetActive(false);
                    cars[5].SetActive(false);
                    cars[6].SetActive(false);
                    arabaFiyatText.text =  string.Empty + arabaFiyat[3];
                    carSlider[0].value = 0.35f;
                    carSlider[1].value = 0.45f;
                    carSlider[2].value = 0.5f;
                    break;
                }
            case 4:
                {
                    secilenArabaNo = 4;
                    cars[0].SetActive(false);
                    cars[1].SetActive(false);
                    cars[2].SetActive(false);
                    cars[3].SetActive(false);
                    cars[4].SetActive(true);
                    cars[5].SetActive(false);
                    cars[6].SetActive(false);
                    arabaFiyatText.text =  string.Empty + arabaFiyat[4];
                    carSlider[0].value = 0.4f;
                    carSlider[1].value = 0.5f;
                    carSlider[2].value = 0.55f;
                    break;
                }
            case 5:
                {
                    secilenArabaNo = 5;
                    cars[0].SetActive(false);
                    cars[1].SetActive(false);
                    cars[2].SetActive(false);
                    cars[3].SetActive(false);
                    cars[4].SetActive(false);
                    cars[5].SetActive(true);
                    cars[6].SetActive(false);
                    arabaFiyatText.text =  string.Empty + arabaFiyat[5];
                    carSlider[0].value = 0.43f;
                    carSlider[1].value = 0.53f;
                    carSlider[2].value = 0.60f;
                    break;
                }
            case 6:
                {
                    secilenArabaNo = 6;
                    cars[0].SetActive(false);
                    cars[1].SetActive(false);
                    cars[2].SetActive(false);
                    cars[3].SetActive(false);
                    cars[4].SetActive(false);
                    cars[5].SetActive(false);
                    cars[6].SetActive(true);
                    arabaFiyatText.text = string.Empty + arabaFiyat[6];
                    carSlider[0].value = 0.5f;
                    carSlider[1].value = 0.58f;
                    carSlider[2].value = 0.65f;
                    break;
                }
        }
    }
    /// <summary>
    /// Plays the select sound, then either opens the level menu for a free or owned car or tries to
    /// buy the shown car. The money total is saved at the end in every case, even when nothing
    /// changed.
    /// </summary>
    public void SelectCar()
    {
        GetComponent<AudioSource>().PlayOneShot(selectSes);
        // Hides the car menu and the paint button and shows the level menu, both mode buttons and
        // the back button. CarBack reverses exactly these six changes.
        if (secilenArabaNo == 0)
        {
            carSelectMenu.SetActive(false);
            levelSelectMenu.SetActive(true);
            careerButton.SetActive(true);
            freeDriftButton.SetActive(true);
            paintButton.SetActive(false);
            carBackButton.SetActive(true);
        }
        else if (secilenArabaNo == 1)
        {
            
            carSelectMenu.SetActive(false);
            levelSelectMenu.SetActive(true);
            careerButton.SetActive(true);
            freeDriftButton.SetActive(true);
            paintButton.SetActive(false);
            carBackButton.SetActive(true);
        }
        else if (secilenArabaNo == 2)
        {
            if (car3 != 1)
            {
                
                // The purchase needs strictly more money than the price. With 1500 and a price of
                // 1500 it is refused and a not-enough-money panel opens; with 1501 it succeeds and
                // leaves 1.
                if (toplamPara > arabaFiyat[2])
                {
                    toplamPara = toplamPara - arabaFiyat[2];
                    // This label lasts at most one frame, because Update rewrites it from car3,
                    // now 1, with the localized select text.
                    carSelectButtonText.text =  ("Select");
                    car3 = 1;
                    // The ownership flag is saved right away; the reduced money is saved at the
                    // end of the method.
                    PlayerPrefs.SetInt("Car3", car3);
                }
                else if (watchVideoAcik)
                {
                    yeterliParaYok[0].SetActive(true);
                }
                else if (!watchVideoAcik)
                {
                    yeterliParaYok[1].SetActive(true);
                }
            }
            else if (car3 == 1)
            {
                // An owned car takes the same path as the free cars and spends no money.
                carSelectMenu.SetActive(false);
                levelSelectMenu.SetActive(true);
                careerButton.SetActive(true);
                freeDriftButton.SetActive(true);
                paintButton.SetActive(false);
                carBackButton.SetActive(true);
            }
        }
        else if (secilenArabaNo == 3)
        {
            // Same purchase rule as index 2, using car4, arabaFiyat[3] and the key Car4.
            if (car4 != 1)
            {
               
                if (toplamPara > arabaFiyat[3])
                {
                    toplamPara = toplamPara - arabaFiyat[3];
                    carSelectButtonText.text =  ("Select");
                    car4 = 1;
                    PlayerPrefs.SetInt("Car4", car4);
                }
                else if (watchVideoAcik)
                {
                    yeterliParaYok[0].SetActive(true);
                }
                else if (!watchVideoAcik)
                {
                    yeterliParaYok[1].SetActive(true);
                }

            }
            else if (car4 == 1)
            {
                carSelectMenu.SetActive(false);
                levelSelectMenu.SetActive(true);
                careerButton.SetActive(true);
                freeDriftButton.SetActive(true);
                paintButton.SetActive(false);
                carBackButton.SetActive(true);
            }
        }
        else if (secilenArabaNo == 4)
        {
            // Same purchase rule as index 2, using car5, arabaFiyat[4] and the key Car5.
            if (car5 != 1)
            {

                if (toplamPara > arabaFiyat[4])
                {
                    toplamPara = toplamPara - arabaFiyat[4];
                    carSelectButtonText.text =  ("Select");
                    car5 = 1;
                    PlayerPrefs.SetInt("Car5", car5);
                }
                else if (watchVideoAcik)
                {
                    yeterliParaYok[0].SetActive(true);
                }
                else if (!watchVideoAcik)
                {
                    yeterliParaYok[1].SetActive(true);
                }

            }
            else if (car5 == 1)
            {
                carSelectMenu.SetActive(false);
                levelSelectMenu.SetActive(true);
                careerButton.SetActive(true);
                freeDriftButton.SetActive(true);
                paintButton.SetActive(false);
                carBackButton.SetActive(true);
            }
        }
        else if (secilenArabaNo == 5)
        {
            // Same purchase rule as index 2, using car6, arabaFiyat[5] and the key Car6.
            if (car6 != 1)
            {

                if (toplamPara > arabaFiyat[5])
                {
                    toplamPara = toplamPara - arabaFiyat[5];
                    carSelectButtonText.text =  ("Select");
                    car6 = 1;
                    PlayerPrefs.SetInt("Car6", car6);
                }
                else if (watchVideoAcik)
                {
                    yeterliParaYok[0].SetActive(true);
                }
                else if (!watchVideoAcik)
                {
                    yeterliParaYok[1].SetActive(true);
                }
 
            }
            else if (car6 == 1)
            {
                carSelectMenu.SetActive(false);
                levelSelectMenu.SetActive(true);
                careerButton.SetActive(true);
                freeDriftButton.SetActive(true);
                paintButton.SetActive(false);
                carBackButton.SetActive(true);
            }
        }
        else if (secilenArabaNo == 6)
        {
            // Same purchase rule as index 2, using car7, arabaFiyat[6] and the key Car7.
            if (car7 != 1)
            {

                if (toplamPara > arabaFiyat[6])
                {
                    toplamPara = toplamPara - arabaFiyat[6];
                    carSelectButtonText.text =  ("Select");
                    car7 = 1;
                    PlayerPrefs.SetInt("Car7", car7);
                }
                else if (watchVideoAcik)
                {
                    yeterliParaYok[0].SetActive(true);
                }
                else if (!watchVideoAcik)
                {
                    yeterliParaYok[1].SetActive(true);
                }
            }
            else if (car7 == 1)
            {
                carSelectMenu.SetActive(false);
                levelSelectMenu.SetActive(true);
                careerButton.SetActive(true);
                freeDriftButton.SetActive(true);
                paintButton.SetActive(false);
                carBackButton.SetActive(true);
            }
        }
        // Runs after every branch, so PlayerPrefs always receives the current total, whether or
        // not a purchase happened.
        toplamParaText.text = string.Empty + (int)toplamPara;
        PlayerPrefs.SetFloat("ToplamPara", toplamPara);
    }
    /// <summary>
    /// Closes both not-enough-money panels, after which Update shows carPanel again.
    /// </summary>
    public void YeterliParaYok()
    {
        yeterliParaYok[0].SetActive(false);
        yeterliParaYok[1].SetActive(false);
    }
    /// <summary>
    /// Counts the call first. Then, while video rewards are offered and the hediye placement is
    /// ready, it shows the ad, adds 1000, saves the total and closes the first panel. When no ad is
    /// ready, only the counter changes.
    /// </summary>
    public void WatchVideo()
    {
        reklamSay++;
        if (watchVideoAcik)
        {
            if (Advertisement.isReady("hediye"))
            {
                Advertisement.Show("hediye");
                // The 1000 credit is applied in the same call that starts the ad, without waiting
                // for the ad to finish.
                toplamPara = toplamPara + 1000f;
                toplamParaText.text = string.Empty + (int)toplamPara;
                PlayerPrefs.SetFloat("ToplamPara", toplamPara);
                yeterliParaYok[0].SetActive(false);
                // reklamSay includes calls made while no ad was ready. For example, two unready
                // calls followed by one ready call reach 3 and turn the offer off after a single
                // reward.
                if (reklamSay >= 3)
                {
                    watchVideoAcik = false;
                }
            }
        }


    }
    /// <summary>
    /// Gives the same reward as WatchVideo, but without the counter or the offer flag, and closes
    /// freeMoneyMenu instead of a not-enough-money panel. If no ad is ready, nothing happens and
    /// the menu stays open.
    /// </summary>
    public void FreeMoneyIzle()
    {
        if (Advertisement.isReady("hediye"))
        {
            Advertisement.Show("hediye");
            toplamPara = toplamPara + 1000f;
            toplamParaText.text = string.Empty + (int)toplamPara;
            PlayerPrefs.SetFloat("ToplamPara", toplamPara);
            freeMoneyMenu.SetActive(false);
        }
    }
    public void FreeMoneyActive()
    {
        freeMoneyMenu.SetActive(true);
    }
    public void FreeMoneyBack()
    {
        freeMoneyMenu.SetActive(false);
    }
    /// <summary>
    /// Returns from the level menu to the car menu by undoing the six visibility changes SelectCar
    /// makes. The selected index and the properties and paint panels are left as they are.
    /// </summary>
    public void CarBack()
    {
        carSelectMenu.SetActive(true);
        levelSelectMenu.SetActive(false);
        careerButton.SetActive(false);
        freeDriftButton.SetActive(false);
        paintButton.SetActive(true);
        carBackButton.SetActive(false);
    }
    /// <summary>
    /// Swaps between the properties panel and the paint panel. If neither is active nothing
    /// changes; if both are, the first check wins and only the paint panel stays shown.
    /// </summary>
    public void CarPaintPanel()
    {
        if (carOzellikPanel.activeSelf)
        {
            carPaintPanel.SetActive(true);
            carOzellikPanel.SetActive(false);
        }
        else if (carPaintPanel.activeSelf)
        {
            carPaintPanel.SetActive(false);
            carOzellikPanel.SetActive(true);
        }

    }
    /// <summary>
    /// Maps a key string, in order, to colors[0] through colors[8] and assigns it to the material
    /// of the selected car; unknown keys change nothing. The change is made on a Material asset, so
    /// every renderer sharing it shows the new colour, and nothing is saved to PlayerPrefs.
    /// </summary>
    public void CarColor(string carColor)
    {
        if (carColor == "Sari")
        {
            // Example: key Sari with secilenArabaNo 4 sets carMaterial[4].color to colors[0].
            carMaterial[secilenArabaNo].color = colors[0];
        }
        else if (carColor == "Mavi")
        {
            carMaterial[secilenArabaNo].color = colors[1];
        }
        else if (carColor == "Beyaz")
        {
            carMaterial[secilenArabaNo].color = colors[2];
        }
        else if (carColor == "Siyah")
        {
            carMaterial[secilenArabaNo].color = colors[3];
        }
        else if (carColor == "Kirmizi")
        {
            carMaterial[secilenArabaNo].color = colors[4];
        }
        else if (carColor == "Turkuaz")
        {
            carMaterial[secilenArabaNo].color = colors[5];
        }
        else if (carColor == "Yesil")
        {
            carMaterial[secilenArabaNo].color = colors[6];
        }
        else if (carColor == "Penbe")
        {
            carMaterial[secilenArabaNo].color = colors[7];
        }
        else if (carColor == "Turuncu")
        {
            carMaterial[secilenArabaNo].color = colors[8];
        }
    }
}
