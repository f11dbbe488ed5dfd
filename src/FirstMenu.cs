/*
 * Startup menu that either shows the name-entry panel or, when a name is already saved, goes
 * straight to loading "CarScene" with a progress bar, and then applies the saved sound setting.
 * Start calls IsimAcar, which reads the volume preference into volumeOnOff before Start tests it,
 * so that order must stay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FirstMenu : MonoBehaviour {

    public GameObject loading;
    public GameObject isimGir;
    public string loadLevelGit;
    public Image loadImage;
    string playerIsim;
    public InputField playerAdi;
    string volumeOnOff;

    // Use this for initialization
    void Start () {

        Time.timeScale = 1;
        loading.SetActive (false);
        playerIsim = PlayerPrefs.GetString ("PlayerIsim");
        IsimAcar ();

        // Either spelling of on gives volume 0.6 and either spelling of off mutes; any other
        // stored value leaves the listener volume unchanged.
        if (volumeOnOff == "On" || volumeOnOff == "开放") {
            AudioListener.volume = 0.6f;
        } else if (volumeOnOff == "Off" || volumeOnOff == "关闭") {
            AudioListener.volume = 0.0f;
        }
    }

    void IsimAcar () {
        if (playerIsim == null || playerIsim == string.Empty) {
            isimGir.SetActive (true);
            playerIsim = playerAdi.text;
        } else if (playerIsim != null || playerIsim != string.Empty) {
            loading.SetActive (true);
            AsyncOperation async = Application.LoadLevelAsync ("CarScene");
            StartCoroutine (LoadingLevel (async));
        }
        //Volume
        volumeOnOff = PlayerPrefs.GetString ("SesKayit");

        // An unset "SesKayit" key reads as empty, so a first run counts as sound on.
        if (volumeOnOff == null || volumeOnOff == string.Empty) {
            volumeOnOff = "On";
        }
    }

    public void IsimGirNext () {
        playerIsim = playerAdi.text;
        PlayerPrefs.SetString ("PlayerIsim", playerIsim);
        loading.SetActive (true);
        AsyncOperation async = Application.LoadLevelAsync ("CarScene");
        StartCoroutine (LoadingLevel (async));
    }

    /// <summary>
    /// Copies load progress into the fill image once per frame until the operation reports done.
    /// </summary>
    IEnumerator LoadingLevel (AsyncOperation async) {
        while (!async.isDone) {
            loadImage.fillAmount = async.progress;
            yield return null;
        }
    }
}
