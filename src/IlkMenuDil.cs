/*
 * Chooses the interface language on the first menu and labels three texts with it. A stored "Dil"
 * value wins; if none is stored, the device's system language name is used and saved, so scenes
 * that read "Dil" later get the same value. Seven languages have strings here; any other name
 * leaves the labels as the scene set them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class IlkMenuDil : MonoBehaviour
{
    public Text loadingText;
    public Text ileriText;
    public Text isimDegisText;

    private string dilPaketi;


    void Start()
    {
        // GetString returns an empty string when the key has never been set, which the check below
        // treats as no choice yet.
        dilPaketi = PlayerPrefs.GetString("Dil");

        if (dilPaketi == null || dilPaketi == string.Empty)
        {
            dilPaketi = Application.systemLanguage.ToString();
            // Simplified and traditional Chinese are saved as "Chinese", the name compared below.
            if (dilPaketi.StartsWith("Chinese"))
            {
                dilPaketi = "Chinese";
            }

            if (dilPaketi == null)
            {
                dilPaketi = "English";
            }

            // Saved once, so later starts skip detection and keep any value written by MenuPaket's
            // language button.
            PlayerPrefs.SetString("Dil", dilPaketi);
        }

        // English has no branch: with "English", or an unlisted name such as "Japanese", the three
        // labels keep their scene text.
        if (dilPaketi == "Turkish")
        {
            loadingText.text = "Yükleniyor..";
            ileriText.text = "ileri";
            isimDegisText.text = "isim Gir!..";
        }

        else if (dilPaketi == "French")
        {
            loadingText.text = "Chargement..";
            ileriText.text = "Suivant";
            isimDegisText.text = "Entrer un surnom..";
        }

        else if (dilPaketi == "Portuguese")
        {
            loadingText.text = "Carregando..";
            ileriText.text = "próximo";
            isimDegisText.text = "digite o apelido..";
        }

        else if (dilPaketi == "German")
        {
            loadingText.text = "wird gladen..";
            ileriText.text = "Nächster";
            isimDegisText.text = "Nickname eingeben..";
        }

        else if (dilPaketi == "Spanish")
        {
            loadingText.text = "Cargando..";
            ileriText.text = "siguiente";
            isimDegisText.text = "introducir apodo..";
        }

        else if (dilPaketi == "Italian")
        {
            loadingText.text = "Caricamento in corso..";
            ileriText.text = "Successiva";
            isimDegisText.text = "inserisci nickname..";
        }

        else if (dilPaketi == "Chinese")
        {
            loadingText.text = "载入中";
            ileriText.text = "下一个";
            isimDegisText.text = "输入名称";
        }
    }
}
