/*
 * Drives the sound toggle, nickname entry, settings panel and exit prompt. Start restores the
 * saved sound label from SesKayit and sets the global listener volume to match. VolumeOnOff flips
 * the label and saves it, and Update sends Escape to the innermost open panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
using System.Xml.Schema;

public class CarSelectSetting : MonoBehaviour
{
    public GameObject exitGame, isimGir, settingPanel;
    public InputField playerAdi;
    private string playerIsim, dilPaketi;
    public Text volumeOnOffText;
    private string volumeOnOff = "On";
    // Use this for initialization
    void Start()
    {
        dilPaketi = PlayerPrefs.GetString("Dil");
        playerIsim = PlayerPrefs.GetString("PlayerIsim");
        volumeOnOff = PlayerPrefs.GetString("SesKayit");

        // GetString returns an empty string for a missing key, so a first run starts with sound
        // on.
        if (volumeOnOff == null || volumeOnOff == string.Empty)
        {
            volumeOnOff = "On";
        }
        if (volumeOnOff == "On" || volumeOnOff == "开放")
        {
            volumeOnOffText.color = Color.green;
            // Start uses 0.6 for on while VolumeOnOff uses 1, so the volume after a restart
            // differs from the volume just after toggling sound on.
            AudioListener.volume = 0.6f;
        }
        else if (volumeOnOff == "Off" || volumeOnOff == "关闭")
        {
            AudioListener.volume = 0f;
            volumeOnOffText.color = Color.red;
        }
        volumeOnOffText.text = volumeOnOff;
    }

    // Update is called once per frame
    void Update()
    {
        // Panels are checked from the top down, so one Escape press closes only the innermost open
        // one: the exit prompt, then name entry, then settings. With nothing open, Escape shows
        // the exit prompt.
        if (exitGame.activeSelf)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                exitGame.SetActive(false);
            }
        }
        else if (!exitGame.activeSelf)
        {
            if (settingPanel.activeSelf)
            {
                if (isimGir.activeSelf)
                {
                    if (Input.GetKeyDown(KeyCode.Escape))
                    {
                        isimGir.SetActive(false);
                    }
                }
                else if (!isimGir.activeSelf)
                {
                    if (Input.GetKeyDown(KeyCode.Escape))
                    {
                        settingPanel.SetActive(false);
                    }
                }
            }
            else if (Input.GetKeyDown(KeyCode.Escape))
            {
                exitGame.SetActive(true);
            }
        }

    }

    /// <summary>
    /// Switches between the English or Chinese on and off labels depending on the language, mutes
    /// or sets volume 1, and saves the label. A value matching neither pair is saved unchanged.
    /// </summary>
    public void VolumeOnOff()
    {
        // A saved Chinese label is stored as-is; Start and the other scenes read it as "On" or
        // "Off".
        if (volumeOnOff == "On"|| volumeOnOff =="开放")
        {
            if (dilPaketi == "Chinese")
            {
                volumeOnOff = "关闭";
            }
            else
            {
                volumeOnOff = "Off";
            }
            AudioListener.volume = 0f;
            volumeOnOffText.text = volumeOnOff;
            volumeOnOffText.color = Color.red;
        }
        else if (volumeOnOff == "Off"|| volumeOnOff =="关闭")
        {
            if (dilPaketi == "Chinese")
            {
                volumeOnOff = "开放";
            }
            else
            {
                volumeOnOff = "On";
            }
            AudioListener.volume = 1f;
            volumeOnOffText.text = volumeOnOff;
            volumeOnOffText.color = Color.green;
        }
        PlayerPrefs.SetString("SesKayit", volumeOnOff);
    }
    public void SettingButton()
    {
        settingPanel.SetActive(true);
    }
    public void SettingPanelExit()
    {
        settingPanel.SetActive(false);
    }
    public void ChangeNickName()
    {
        isimGir.SetActive(true);
    }
    /// <summary>
    /// Saves whatever the input field holds, including an empty string, and closes the name entry.
    /// </summary>
    public void Change()
    {
        isimGir.SetActive(false);
        playerIsim = playerAdi.text;
        PlayerPrefs.SetString("PlayerIsim", playerIsim);
    }
    public void ExitGame()
    {
        Application.Quit();
    }
    public void ExitSettingBack()
    {
        exitGame.SetActive(false);
    }
}
