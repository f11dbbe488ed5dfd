/*
 * Level-selection screen: reads saved progress from PlayerPrefs, prices the chosen career level,
 * charges the saved money total and loads its scene, or loads a free-drift scene. Start flags a
 * lost zone from "SonLevelSayisi", and Update keeps lost zones colored and written back to
 * PlayerPrefs every frame. The static levelSayiAc holds the chosen level number plus 2, and
 * careerFree records 1 for career or 2 for free drift; being static, both keep their values across
 * scene loads. LevelSayi must run before LevelGit, since it sets levelSayiAc and the price in
 * levelUcretDus.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class LevelSelect : MonoBehaviour {

	public GameObject freelevel;
	public GameObject careerLevel;
	public GameObject oynamaPanel;
	public GameObject levelSelectionPanel;
	public GameObject gmcSelection;
	public GameObject freeMoneyButton;

	public static int levelSayiAc;
	public static int careerFree;
	public Text toplamParaText;
	public Text levelKazanc;
	public Text levelMiktar;
	public Image[] levelImage;
	float toplamPara;
	int levelSayiKayit;
	public Color kapaliColor;
	public Color secmeColor;
	public Color kaybedilenColor;
	public Image[] kilitAc;
	public Button[] butonAC;
	public GameObject loading;
	public GameObject uyariPanel;
	public GameObject[] yeterliParaYok;
	public Text uyariText;
	public AudioClip selectSes;
	public AudioClip levelBaslar;
	int oynamaSekli;
	public Image[] aktif;
	public int[] levelPuan;
	public int[] levelNeKadar;
	public int[] neKadarKazanc;
	public int[] kaybedilenBolge;
	int sonLevelSayisi;
	int loadLevelGit;
	int kirmiziTop;
	float levelUcretDus;
	int reklamSay;
	public Image loadImage;
	string dilPaketi;
	bool watchVideoAcik = true;



	void Start () {
        Time.timeScale = 1;
		dilPaketi = PlayerPrefs.GetString ("Dil");
		yeterliParaYok [0].SetActive (false);
		yeterliParaYok [1].SetActive (false);
		levelSelectionPanel.SetActive (true);
		oynamaPanel.SetActive (false);
		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_GAME_ID", false);
		uyariPanel.SetActive (false);
		sonLevelSayisi = PlayerPrefs.GetInt ("SonLevelSayisi");
		levelSayiKayit = PlayerPrefs.GetInt ("LevelSayi");
		// With no saved "Oynama" key the default is the field's current value, which is 0 at this
		// point.
		oynamaSekli = PlayerPrefs.GetInt ("Oynama", oynamaSekli);
		loading.SetActive (false);
		gmcSelection.SetActive (false);
		levelMiktar.text = "Select Level";
		levelKazanc.text = "Select Level";
		toplamPara = PlayerPrefs.GetFloat ("ToplamPara");
		toplamParaText.text = "" + (int)toplamPara;
		freelevel.SetActive (true);
		careerLevel.SetActive (false);

		// Reads score and lost flag for each unlocked level plus the next one, 1-based, so these
		// arrays need at least levelSayiKayit + 2 slots; lost flags are summed into kirmiziTop.
		for (int i = 1; i <= levelSayiKayit+1; i++) {
			levelPuan [i] = PlayerPrefs.GetInt ("Level" + i.ToString ());
			kaybedilenBolge [i] = PlayerPrefs.GetInt ("KaybedilenBolge" + i.ToString ());
			kirmiziTop += kaybedilenBolge[i];
		}

		// With two or more lost zones only their buttons stay enabled; butonAC[i] belongs to level
		// i + 1, so if only kaybedilenBolge[3] is 1, only butonAC[2] works.
		if (kirmiziTop >= 2) {
			uyariPanel.SetActive (true);
			uyariText.text = "You should get back the lost zone!";
			for (int i = 0; i <= levelSayiKayit; i++) {
				if(kaybedilenBolge[i+1] == 1){
					butonAC [i].enabled = true;
				}else if(kaybedilenBolge[i+1] == 0){
					butonAC [i].enabled = false;
				}
			}
		}else if (kirmiziTop < 2){
			for (int i = 0; i <= levelSayiKayit; i++) {
				butonAC [i].enabled = true;
			}
		}

		// aktif[k] marks level k + 1, because levelSayiAc is the level number plus 2; here it
		// still holds the value left from an earlier visit.
		for (int i = 3; i < levelImage.Length+3; i++) {
			if (i == levelSayiAc) {
				aktif [i - 3].enabled = true;
			} else if (i != levelSayiAc) {
				aktif [i - 3].enabled = false;
			}
		}

		for (int i = 0; i <= levelSayiKayit; i++) {
			kilitAc [i].enabled = false;
			levelImage [i].color = secmeColor;
		}

		//Kaybedilen Bolgeler
		if (sonLevelSayisi == 3) {
			// Each listed "SonLevelSayisi" value maps to one zone, e.g. 8 marks zone 4 lost and
			// preselects it. LevelSayi hides uyariPanel again, and the last loop in Update reshows
			// it on the next frame.
			uyariPanel.SetActive (true);
			uyariText.text = "You lost zone 1. you should get It back!";
			levelImage [sonLevelSayisi-1].color = Color.red;
			LevelSayi (1);
			kaybedilenBolge [1] = 1;
		} else if (sonLevelSayisi == 5) {
			uyariPanel.SetActive (true);
			uyariText.text = "You lost zone 2. You should get It back!";
			levelImage [sonLevelSayisi-1].color = Color.red;
			LevelSayi (2);
			kaybedilenBolge [2] = 1;
		} else if (sonLevelSayisi == 8) {
			uyariPanel.SetActive (true);
			uyariText.text = "You lost zone 4. You should get It back!";
			levelImage [sonLevelSayisi-1].color = Color.red;
			LevelSayi (4);
			kaybedilenBolge [4] = 1;
		} else if (sonLevelSayisi == 10) {
			uyariPanel.SetActive (true);
			uyariText.text = "You lost zone 3. You should get It back!";
			levelImage [sonLevelSayisi-1].color = Color.red;
			LevelSayi (3);
			kaybedilenBolge [3] = 1;
		} else if (sonLevelSayisi == 11) {
			uyariPanel.SetActive (true);
			uyariText.text = "You lost zone 6. You should get It back!";
			levelImage [sonLevelSayisi-1].color = Color.red;
			LevelSayi (6);
			kaybedilenBolge [6] = 1;
		} else if (sonLevelSayisi == 12) {
			uyariPanel.SetActive (true);
			uyariText.text = "You lost zone 5. You should get It back!";
			levelImage [sonLevelSayisi-1].color = Color.red;
			LevelSayi (5);
			kaybedilenBolge [5] = 1;
		} else if (sonLevelSayisi == 13) {
			uyariPanel.SetActive (true);
			uyariText.text = "You lost zone 10. You should get It back!";
			levelImage [sonLevelSayisi-1].color = Color.red;
			LevelSayi (10);
			kaybedilenBolge [10] = 1;
		} else if (sonLevelSayisi == 14) {
			uyariPanel.SetActive (true);
			uyariText.text = "You lost zone 12. You should get It back!";
			levelImage [sonLevelSayisi-1].color = Color.red;
			LevelSayi (12);
			kaybedilenBolge [12] = 1;
		} else {
			// LevelSayi fills the texts for levelSayiAc = levelSayiKayit + 2, then the selection
			// is set one lower, to levelSayiKayit + 1.
			LevelSayi (levelSayiKayit);
			levelSayiAc = levelSayiKayit + 1;
		}

		// Runs after the zone switch, so lost zones get kaybedilenColor; this replaces the red set
		// above whenever both touch the same image.
		for (int i = 1; i <= levelSayiKayit+1; i++) {
			if (kaybedilenBolge [i] == 1) {
				levelImage [i - 1].color = kaybedilenColor;
			}else if(kaybedilenBolge[i] == 0){
				levelImage [i - 1].color = secmeColor;
			}
		}

		for (int i = 1; i <= levelSayiKayit+1; i++) {
			PlayerPrefs.SetInt ("KaybedilenBolge" + i.ToString (), kaybedilenBolge [i]);
		}
	}

	/// <summary>
	/// Escape closes the game-mode panel first; only when that panel is hidden does Escape close
	/// the money panels.
	/// </summary>
	void Update () {
		if (gmcSelection.activeSelf) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				gmcSelection.SetActive (false);
			}
		}else if(yeterliParaYok[0].activeSelf || yeterliParaYok[1].activeSelf){
			if (Input.GetKeyDown (KeyCode.Escape)) {
				yeterliParaYok [0].SetActive (false);
				yeterliParaYok [1].SetActive (false);
			}
		}

		// Runs every frame so flags changed elsewhere show at once; each frame also rewrites all
		// flags to PlayerPrefs.
		for (int i = 1; i <= levelSayiKayit+1; i++) {

			if (kaybedilenBolge [i] == 1) {
				levelImage [i - 1].color = kaybedilenColor;
			}else if(kaybedilenBolge[i] == 0){
				levelImage [i - 1].color = secmeColor;
			}
		}


		for (int i = 1; i <= levelSayiKayit+1; i++) {
			PlayerPrefs.SetInt ("KaybedilenBolge" + i.ToString (), kaybedilenBolge [i]);
		}


		for (int i = 1; i <= sonLevelSayisi; i++) {
			if (kaybedilenBolge [i] == 1) {
				uyariPanel.SetActive (true);
			}
		}
    }


	/// <summary>
	/// Selects level levelSayi: stores it as levelSayi + 2, moves the highlight, and sets
	/// levelUcretDus and the price and reward texts as base values times a multiplier taken from
	/// that level's saved score.
	/// </summary>
	public void LevelSayi (int levelSayi) {
		levelSayiAc = levelSayi + 2;
		this.GetComponent<AudioSource> ().PlayOneShot (selectSes);
		toplamPara = PlayerPrefs.GetFloat ("ToplamPara");
		toplamParaText.text = "" + (int)toplamPara;
		uyariPanel.SetActive (false);
		for (int i = 3; i < levelImage.Length+3; i++) {
			if (i == levelSayiAc) {
				aktif [i - 3].enabled = true;
			} else if (i != levelSayiAc) {
				aktif [i - 3].enabled = false;
			}
		}


		// Only the pass with i == levelSayiAc does anything; levelPuan[i - 2] is the selected
		// level's score and index i - 3 gives its base price and reward.
		for (int i = 3; i <= levelSayi+3; i++) {
			
			if (i == levelSayiAc) {

				if (i == 3) {
					// Level 1 is free while its score is 0, and afterwards costs 1000 × (score +
					// 1), e.g. score 2 gives 3000; the free branch leaves levelUcretDus as it was.
					if (levelPuan[1] == 0) {
						if (dilPaketi == "Turkish") {
							levelMiktar.text = "Ücretsiz";
						} else if (dilPaketi == "French") {
							levelMiktar.text = "gratuit";
						} else if (dilPaketi == "Portuguese") {
							levelMiktar.text = "livre";
						} else if (dilPaketi == "German") {
							levelMiktar.text = "kostenlos";
						} else if (dilPaketi == "Spanish") {
							levelMiktar.text = "libre";
						} else if (dilPaketi == "Italian") {
							levelMiktar.text = "gratuito";
						} else {
							levelMiktar.text = "Free";
						}
						levelKazanc.text = "" +neKadarKazanc[i-3] * (levelPuan [i - 2]+1);
						levelNeKadar[0] = 0;
					}else if (levelPuan[1] > 0) {
						levelNeKadar[0] = 1000;
						levelUcretDus = (levelNeKadar [i - 3] * (levelPuan [i - 2]+1));
						levelMiktar.text = "" +levelNeKadar[i-3] * (levelPuan [i - 2]+1);
						levelKazanc.text = "" +neKadarKazanc[i-3] * (levelPuan [i - 2]+1);
					}
				} else if (i > 3 && i <= 8) {
					// Levels 2–6 use score + 2, e.g. base 500 with score 0 costs 1000; later
					// levels use score + 1.5, e.g. base 400 with score 1 costs 1000.
					levelUcretDus = (levelNeKadar [i - 3] * (levelPuan [i - 2]+2f));
					levelMiktar.text = "" +levelNeKadar[i-3] * (levelPuan [i - 2]+2);
					levelKazanc.text = "" +neKadarKazanc[i-3] * (levelPuan [i - 2]+2);
				} else {
					levelUcretDus = (levelNeKadar [i - 3] * (levelPuan [i - 2]+1.5f));
					levelMiktar.text = "" +levelNeKadar[i-3] * (levelPuan [i - 2]+1.5);
					levelKazanc.text = "" +neKadarKazanc[i-3] * (levelPuan [i - 2]+1.5);
				}
			}
		}
	}


	/// <summary>
	/// Career start: needs a selected level (levelSayiAc above 2), loads build index levelSayiAc -
	/// 1 (level 1 gives index 2), and deducts levelUcretDus from the saved total while the load
	/// runs.
	/// </summary>
	public void LevelGit () {
		careerFree = 1;
		this.GetComponent<AudioSource> ().PlayOneShot (levelBaslar);
		if (levelSayiAc > 2) {
			toplamPara = PlayerPrefs.GetFloat ("ToplamPara");
			if (toplamPara >= levelUcretDus) {
				AsyncOperation async = Application.LoadLevelAsync (levelSayiAc - 1);
				StartCoroutine (LoadingLevel (async));
				loading.SetActive (true);
				toplamPara = toplamPara - levelUcretDus;
				toplamParaText.text = "" + (int)toplamPara;
				PlayerPrefs.SetFloat ("ToplamPara", toplamPara);
			} else if (toplamPara < levelUcretDus) {
				// After three ad presses only the panel at index 1 appears.
				if (watchVideoAcik) {
					yeterliParaYok [0].SetActive (true);
					yeterliParaYok [1].SetActive (false);
				} else if (!watchVideoAcik) {
					yeterliParaYok [1].SetActive (true);
					yeterliParaYok [0].SetActive (false);
				}
			}
		} else {
			uyariPanel.SetActive (true);
			uyariText.text = "Level Select!";
		}
	}


	/// <summary>
	/// Loads "CarScene" by name without an AsyncOperation, so loadImage shows no progress.
	/// </summary>
	public void CarSelect () {
		Application.LoadLevel ("CarScene");
		loading.SetActive (true);
	}



	/// <summary>
	/// Free drift loads build index levelGit + 1 and records careerFree = 2.
	/// </summary>
	public void FreeDriftGit (int levelGit) {
		careerFree = 2;
		freeMoneyButton.SetActive (false);
		loading.SetActive (true);
		AsyncOperation async = Application.LoadLevelAsync (levelGit+1);
		StartCoroutine (LoadingLevel (async));
	}


	public void YeterliParaYokBack () {
		yeterliParaYok [0].SetActive (false);
		yeterliParaYok [1].SetActive (false);
	}


	/// <summary>
	/// reklamSay grows on every call, even when the ad is not ready, and reaching 3 turns the offer
	/// off for this screen.
	/// </summary>
	public void WatcgVideo () {
		reklamSay += 1;
		if (watchVideoAcik) {
			if (UnityEngine.Advertisements.Advertisement.isReady ("hediye")) {
				UnityEngine.Advertisements.Advertisement.Show ("hediye");

				toplamPara = PlayerPrefs.GetFloat ("ToplamPara");
				// The 1000 is added only when the ad was ready to show.
				toplamPara = toplamPara + 1000;
				toplamParaText.text = "" + (int)toplamPara;
				PlayerPrefs.SetFloat ("ToplamPara", toplamPara);
			}
			if (reklamSay >= 3) {
				watchVideoAcik = false;
			}
			yeterliParaYok [0].SetActive (false);
		}
	}


	public void CareerAc () {
		careerLevel.SetActive (true);
		freelevel.SetActive (false);
	}


	public void FreeAc () {
		freelevel.SetActive (true);
		careerLevel.SetActive (false);
	}
	

	/// <summary>
	/// Both branches store the chosen mode; only the second also closes gmcSelection.
	/// </summary>
	public void Oynama (int oynama) {
		if (oynamaSekli == 0) {
			oynamaSekli = oynama;
			oynamaPanel.SetActive (false);
		} else {
			oynamaSekli = oynama;
			oynamaPanel.SetActive (false);
			gmcSelection.SetActive (false);
		}
		PlayerPrefs.SetInt ("Oynama", oynamaSekli);
	}
	

	public void GmCon () {
		gmcSelection.SetActive (true);
	}
	

	/// <summary>
	/// Copies load progress into loadImage each frame until the load completes.
	/// </summary>
	IEnumerator LoadingLevel (AsyncOperation async) {
		while (!async.isDone) {
			loadImage.fillAmount = async.progress;
			yield return null;
		}
	}
}
