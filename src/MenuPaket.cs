/*
 * Drives the main menu's language: a flag image and every menu label follow the language name
 * stored under "Dil". Start reads that name, picks its flag and calls DilCalistir to write the
 * labels; DilDegis, public and parameterless so a UI button can call it, steps to the next of
 * eight languages, swaps the flag, saves the new name and rewrites the labels. Flag and labels are
 * chosen by the same name in separate chains, so a new language needs a branch in Start, two in
 * DilDegis and one in DilCalistir. An unlisted name shows the English flag while the labels stay
 * untouched.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuPaket : MonoBehaviour {


    /// <summary>
    /// Current language name; set in Start, advanced by DilDegis and read by DilCalistir, and the
    /// only state those three methods share.
    /// </summary>
    private string dilPaketi;

    /// <summary>
    /// Each single Text below is written by every listed language branch of DilCalistir without a
    /// null check, so all must be assigned in the Inspector.
    /// </summary>
    public Text speedText;
    public Text settingText;
    public Text freeDriftText;
    /// <summary>
    /// careerText and careerText2 always receive the same string.
    /// </summary>
    public Text careerText;
    public Text careerText2;
    public Text backText;
    public Text playText;
    public Text levelMikarText;
    public Text levelKazancText;
    public Text bestText;
    public Text volumeText;
    public Text backSettingText;
    public Text changeText;
    public Text controlText;
    public Text nicknameIcText;
    public Text nicknameNextText;
    /// <summary>
    /// cikisText, noText and yesText hold the quit question and its two answers, as the English
    /// branch's strings show.
    /// </summary>
    public Text cikisText;
    public Text noText;
    public Text yesText;
    public Text loadingText;
    public Text arabaRengiText;
    /// <summary>
    /// yeterliPara, watchText, watchButtonText and watchBackText are written at indexes 0 to 2
    /// only, so each needs at least three elements; any further element is left unchanged.
    /// </summary>
    public Text[] yeterliPara;
    public Text[] watchText;
    public Text[] watchButtonText;
    public Text[] watchBackText;
    public Text controllerText;
    public Text changeNicknameText;
    public Text freeMoneyText;

    /// <summary>
    /// Flag sprites by fixed index: 1 Portuguese, 2 German, 3 English and every fallback, 4 French,
    /// 5 Italian, 7 Spanish, 8 Turkish, 9 Chinese. Indexes 0 and 6 are never used here, but the
    /// array still needs at least ten entries for index 9 to exist.
    /// </summary>
    public Sprite[] dilResim;
    /// <summary>
    /// The single Image whose sprite shows the current language's flag.
    /// </summary>
    public Image dilAnaResim;

    /// <summary>
    /// DilCalistir loops over enYuksekSkorText and uses the same index into leaderboard, so
    /// leaderboard needs at least as many elements; extra leaderboard entries are not written.
    /// </summary>
    public Text[] enYuksekSkorText;
    public Text[] leaderboard;


    void Start()
    {

        // Read fresh each time the menu scene starts, so a value saved by DilDegis or by the first
        // menu is picked up on the next load; an absent key gives an empty string.
        dilPaketi = PlayerPrefs.GetString("Dil");

        // Empty means nothing stored yet; English is used for this session but, unlike the first
        // menu, is not saved, so "Dil" stays empty until DilDegis runs.
        if (dilPaketi == null || dilPaketi == string.Empty)
        {
            dilPaketi = "English";
        }

        // Picks the flag only; the labels are written afterwards by DilCalistir.
        if (dilPaketi == "Turkish")
        {
            dilAnaResim.sprite = dilResim[8];
        }

        else if (dilPaketi == "French")
        {
            dilAnaResim.sprite = dilResim[4];
        }

        else if (dilPaketi == "Portuguese")
        {
            dilAnaResim.sprite = dilResim[1];
        }

        else if (dilPaketi == "German")
        {
            dilAnaResim.sprite = dilResim[2];
        }

        else if (dilPaketi == "Spanish")
        {
            dilAnaResim.sprite = dilResim[7];
        }

        else if (dilPaketi == "Italian")
        {
            dilAnaResim.sprite = dilResim[5];
        }

        else if (dilPaketi == "Chinese")
        {
            dilAnaResim.sprite = dilResim[9];
        }

        else
        {
            // English and any unlisted name share index 3; for example a stored "Korean" shows
            // this flag, while DilCalistir matches no branch and the labels keep their scene text.
            dilAnaResim.sprite = dilResim[3];
        }

        // Must run after dilPaketi is settled above, since DilCalistir reads only that field.
        DilCalistir();

    }

    /// <summary>
    /// Advances the language one step around a fixed loop: Turkish, French, Portuguese, German,
    /// Spanish, Italian, English, Chinese, then back to Turkish. For example, from "Italian" it
    /// sets "English", shows dilResim[3], saves "English" and rewrites every label in English.
    /// Eight presses return to the starting language.
    /// </summary>
    public void DilDegis()
    {
        // The step is chosen before the flag, so the flag chain below always sees the new name.
        if (dilPaketi == "Turkish")
        {
            dilPaketi = "French";
        }

        else if (dilPaketi == "French")
        {
            dilPaketi = "Portuguese";
        }

        else if (dilPaketi == "Portuguese")
        {
            dilPaketi = "German";
        }

        else if (dilPaketi == "German")
        {
            dilPaketi = "Spanish";
        }

        else if (dilPaketi == "Spanish")
        {
            dilPaketi = "Italian";
        }

        else if (dilPaketi == "Italian")
        {
            // English takes part in the loop even though Start never saves it; an empty stored
            // value becomes "English" in memory at Start and steps to Chinese from the next
            // branch.
            dilPaketi = "English";
        }

        else if (dilPaketi == "English")
        {
            dilPaketi = "Chinese";
        }

        else if (dilPaketi == "Chinese")
        {
            dilPaketi = "Turkish";
        }

        else
        {
            // An unlisted name is shown as English, so it steps on to Chinese.
            dilPaketi = "Chinese";
            dilAnaResim.sprite = dilResim[3];
        }


        // Same name-to-index table as Start, with an explicit English case; both chains must be
        // changed together if a flag index moves.
        if (dilPaketi == "Turkish")
        {
            dilAnaResim.sprite = dilResim[8];
        }

        else if (dilPaketi == "French")
        {
            dilAnaResim.sprite = dilResim[4];
        }

        else if (dilPaketi == "Portuguese")
        {
            dilAnaResim.sprite = dilResim[1];
        }

        else if (dilPaketi == "German")
        {
            dilAnaResim.sprite = dilResim[2];
        }

        else if (dilPaketi == "Spanish")
        {
            dilAnaResim.sprite = dilResim[7];
        }

        else if (dilPaketi == "Italian")
        {
            dilAnaResim.sprite = dilResim[5];
        }

        else if (dilPaketi == "English")
        {
            dilAnaResim.sprite = dilResim[3];
        }

        else if (dilPaketi == "Chinese")
        {
            dilAnaResim.sprite = dilResim[9];
        }

        else
        {
            dilAnaResim.sprite = dilResim[3];
        }

        // Saved on every press, so this menu on its next start and the level scene both read the
        // new language; with "Italian" stored, one press stores "English".
        PlayerPrefs.SetString("Dil", dilPaketi);

        // The new name is always one of the eight that DilCalistir handles, so unlike at Start
        // every label is rewritten here.
        DilCalistir();
    }

    /// <summary>
    /// Writes every menu label for dilPaketi. For any unlisted value the labels keep their current
    /// text.
    /// </summary>
    private void DilCalistir()
    {
        // Each branch writes the same set of labels in the same order, including every element of
        // enYuksekSkorText and leaderboard; a label added to the menu needs a line in all eight
        // branches to stay translated when the language is switched.
        if (dilPaketi == "Turkish")
        {
            // For each language that IlkMenuDil also handles, loadingText gets the same string as
            // there.
            loadingText.text = "Yükleniyor..";

            speedText.text = "Hiz";
            settingText.text = "Ayarlar";
            freeDriftText.text = "En iyi";
            careerText.text = "Kariyer";
            careerText2.text = "Kariyer";
            backText.text = "Geri";
            playText.text = "Oyna";
            levelMikarText.text = "Bölüm Bedeli";
            levelKazancText.text = "Bölüm Kazanci";
            bestText.text = "En iyi";

            volumeText.text = "Ses ayari";
            backSettingText.text = "Geri";
            nicknameIcText.text = "isim degistir";
            nicknameNextText.text = "ileri";

            cikisText.text = "Oyundan cikmak istiyor musunuz?";
            noText.text = "Hayir";
            yesText.text = "Evet";

            // Three copies of the not-enough-money message, one per array slot; a fourth or later
            // slot, if any, is left as it is.
            yeterliPara[0].text = "Yeterli para yok!";
            yeterliPara[1].text = "Yeterli para yok!";
            yeterliPara[2].text = "Yeterli para yok!";

            // The 1000 in this text is display wording only; nothing in this class grants money.
            watchText[0].text = "$1000 kazanmak için videoyu izleyin!";
            watchText[1].text = "$1000 kazanmak için videoyu izleyin!";
            watchText[2].text = "$1000 kazanmak için videoyu izleyin!";

            watchBackText[0].text = "Geri";
            watchBackText[1].text = "Geri";
            watchBackText[2].text = "Geri";

            watchButtonText[0].text = "izle";
            watchButtonText[1].text = "izle";
            watchButtonText[2].text = "izle";

            arabaRengiText.text = "Renk ayari";
            controllerText.text = "Kontroller";
            changeNicknameText.text = "isim degistir";

            freeMoneyText.text = "Para Kazan";

            // Loop length comes from enYuksekSkorText; a shorter leaderboard array throws an
            // IndexOutOfRangeException partway through, after the earlier labels are already
            // written.
            for (int i = 0; i < enYuksekSkorText.Length; i++)
            {
                enYuksekSkorText[i].text = "En Yüksek Skorum";
                leaderboard[i].text = "Lider Tablosu";
            }
        }

        else if (dilPaketi == "Chinese")
        {
            // Chinese branch: same label set as the others; its place in this chain is independent
            // of its place in DilDegis's loop.
            loadingText.text = "载入中";

            speedText.text = "速度";
            settingText.text = "环境";
            freeDriftText.text = "最佳配乐";
            careerText.text = "职业生涯";
            careerText2.text = "职业生涯";
            backText.text = "背部";
            playText.text = "播放";
            levelMikarText.text = "比赛奖励";
            levelKazancText.text = "增益赛";
            bestText.text = "最好";
   
            volumeText.text = "音量控制";
            backSettingText.text = "背部";
            nicknameIcText.text = "有改名字";
            nicknameNextText.text = "前锋";
  
            cikisText.text = "你想退出游戏";
            noText.text = "没有";
            yesText.text = "是啊";

            yeterliPara[0].text = "我没有足够的钱";
            yeterliPara[1].text = "我没有足够的钱";
            yeterliPara[2].text = "我没有足够的钱";

            watchText[0].text = "观看视频，赢得 1000 美元!";
            watchText[1].text = "观看视频，赢得 1000 美元!";
            watchText[2].text = "观看视频，赢得 1000 美元!";

            watchBackText[0].text = "背部";
            watchBackText[1].text = "背部";
            watchBackText[2].text = "背部";

            watchButtonText[0].text = "手表";
            watchButtonText[1].text = "手表";
            watchButtonText[2].text = "手表";

            arabaRengiText.text = "颜色设置";
            controllerText.text = "控件";
            changeNicknameText.text = "输入名称";

            freeMoneyText.text = "获得免费金钱";

            for (int i = 0; i < enYuksekSkorText.Length; i++)
            {
                enYuksekSkorText[i].text = "得分最高";
                leaderboard[i].text = "排行榜";
            }

        }

        else if (dilPaketi == "French")
        {
            // Like every branch, matched only on the exact name, so "french" or "FRENCH" would
            // write nothing and keep the previous labels.
            loadingText.text = "Chargement..";

            speedText.text = "vitesse"; 
            settingText.text = "options";
            freeDriftText.text = "Le meilleur score";
            careerText.text = "carrière";
            careerText2.text = "carrière";
            backText.text = "retour";
            playText.text = "jouer";
            levelMikarText.text = "Récompense de course";
            levelKazancText.text = "Gains de course";
            bestText.text = "Le meilleur score";
            

            volumeText.text = "sons"; 
            backSettingText.text = "retour";
            nicknameIcText.text = "Pseudo changer...";
            nicknameNextText.text = "Suivant";

            cikisText.text = "voulez-vous vraiment quitter?";
            noText.text = "non";
            yesText.text = "oui";

            yeterliPara[0].text = "Il n'y a pas assez d'argent.";
            yeterliPara[1].text = "Il n'y a pas assez d'argent.";
            yeterliPara[2].text = "Il n'y a pas assez d'argent.";

            watchText[0].text = "regardez une video pour gagner 1000 de cash";
            watchText[1].text = "regardez une video pour gagner 1000 de cash";
            watchText[2].text = "regardez une video pour gagner 1000 de cash";

            watchBackText[0].text = "retour";
            watchBackText[1].text = "retour";
            watchBackText[2].text = "retour";

            watchButtonText[0].text = "regarder";
            watchButtonText[1].text = "regarder";
            watchButtonText[2].text = "regarder";

            arabaRengiText.text = "peinture";
            controllerText.text = "contrôleur";
            changeNicknameText.text = "Pseudo changer";

            freeMoneyText.text = "Obtenir de l'argent gratuit";

            for (int i = 0; i < enYuksekSkorText.Length; i++)
            {
                enYuksekSkorText[i].text = "Mon score élevé";
                leaderboard[i].text = "Leaderboard";
            }
        }

        else if (dilPaketi == "Portuguese")
        {
            loadingText.text = "Carregando..";

            speedText.text = "veloc.";
            settingText.text = "opcões";
            freeDriftText.text = "melhor pontuacão";
            careerText.text = "carreira";
            careerText2.text = "carreira";
            backText.text = "voltar";
            playText.text = "jogar";
            levelMikarText.text= "Corrida recompensa";
            levelKazancText.text = "Corrida de ganhos";
            bestText.text = "melhor pontuacão";

            volumeText.text = "som";
            backSettingText.text = "voltar";
            nicknameIcText.text= "Mudar apelido.";
            nicknameNextText.text = "próximo";

            cikisText.text = "tem certeza que quer sair?";
            noText.text = "não";
            yesText.text = "sim";

            yeterliPara[0].text = "Não há dinheiro suficiente.";
            yeterliPara[1].text = "Não há dinheiro suficiente.";
            yeterliPara[2].text = "Não há dinheiro suficiente.";

            watchText[0].text = "assista a um video para ganhar $1000";
            watchText[1].text = "assista a um video para ganhar $1000";
            watchText[2].text = "assista a um video para ganhar $1000";

            watchBackText[0].text = "voltar";
            watchBackText[1].text = "voltar";
            watchBackText[2].text = "voltar";

            watchButtonText[0].text = "assistir";
            watchButtonText[1].text = "assistir";
            watchButtonText[2].text = "assistir";

            arabaRengiText.text = "pintar";
            controllerText.text = "controlador";
            changeNicknameText.text = "Mudar apelido";

            freeMoneyText.text = "Obter dinheiro livre";

            for (int i = 0; i < enYuksekSkorText.Length; i++)
            {
                enYuksekSkorText[i].text = "A minha pontuação elevada";
                leaderboard[i].text = "tabela de classificação";
            }
        }

        else if (dilPaketi == "German")
        {
            loadingText.text = "wird gladen..";

            // German, Spanish and Portuguese use abbreviated speedText strings, while the other
            // branches write the full word.
            speedText.text = "geschw.";
            settingText.text = "opionen";
            freeDriftText.text = "Bestes Ergebnis";
            careerText.text = "Karriere";
            careerText2.text = "Karriere";
            backText.text = "zurück";
            playText.text = "Spielen";
            levelMikarText.text = "Rennen-Belohnung";
            levelKazancText.text = "Rennen zu verdienen";
            bestText.text = "Bestes Ergebnis";

            volumeText.text = "ton";
            backSettingText.text = "zurück";
            nicknameIcText.text = "Gib deinen Usernamen.";
            nicknameNextText.text = "Nächster";

            cikisText.text = "bist du sicher, dass du aufhören möchtest?";
            noText.text = "nein";
            yesText.text = "ja";

            yeterliPara[0].text = "Es gibt kein genug Geld!";
            yeterliPara[1].text = "Es gibt kein genug Geld!";
            yeterliPara[2].text = "Es gibt kein genug Geld!";

            watchText[0].text = "sieh ein video an und verdiene 1000 geld";
            watchText[1].text = "sieh ein video an und verdiene 1000 geld";
            watchText[2].text = "sieh ein video an und verdiene 1000 geld";

            watchBackText[0].text = "zurück";
            watchBackText[1].text = "zurück";
            watchBackText[2].text = "zurück";

            watchButtonText[0].text = "anschauen";
            watchButtonText[1].text = "anschauen";
            watchButtonText[2].text = "anschauen";

            arabaRengiText.text = "farbe";
            controllerText.text = "Regler";
            changeNicknameText.text = "Gib deinen Usernamen";

            freeMoneyText.text = "Kostenloses Geld holen";

            for (int i = 0; i < enYuksekSkorText.Length; i++)
            {
                enYuksekSkorText[i].text = "Meine hohe Punktzahl";
                leaderboard[i].text = "Leaderboard";
            }
        }

        else if (dilPaketi == "Spanish")
        {
            loadingText.text = "Cargando..";

            speedText.text = "vel.";
            settingText.text = "opciones";
            freeDriftText.text = "mejor puntuación";
            careerText.text = "carrera";
            careerText2.text = "carrera";
            backText.text = "Atrás";
            playText.text = "jugar";
            levelMikarText.text = "Recompensa de carrera";
            levelKazancText.text = "Ganancias de carrera";
            bestText.text = "mejor puntuación";

            volumeText.text = "sonido";
            backSettingText.text = "Atrás";
            nicknameIcText.text = "Cambiar apodo";
            nicknameNextText.text = "siguiente";

            cikisText.text = "seguro que quieres salir?";
            noText.text = "no";
            yesText.text = "si";

            yeterliPara[0].text = "No hay dinero suficiente!";
            yeterliPara[1].text = "No hay dinero suficiente!";
            yeterliPara[2].text = "No hay dinero suficiente!";

            watchText[0].text = "mira un video para ganar 1000 de dinero";
            watchText[1].text = "mira un video para ganar 1000 de dinero";
            watchText[2].text = "mira un video para ganar 1000 de dinero";

            watchBackText[0].text = "Atrás";
            watchBackText[1].text = "Atrás";
            watchBackText[2].text = "Atrás";

            watchButtonText[0].text = "ver";
            watchButtonText[1].text = "ver";
            watchButtonText[2].text = "ver";

            arabaRengiText.text = "pintura";
            controllerText.text = "controlador";
            changeNicknameText.text = "Cambiar apodo";

            freeMoneyText.text = "Obtener dinero gratis";

            for (int i = 0; i < enYuksekSkorText.Length; i++)
            {
                enYuksekSkorText[i].text = "Mi puntuación más alta";
                leaderboard[i].text = "tabla de posiciones";
            }
        }

        else if (dilPaketi == "Italian")
        {
            loadingText.text = "Caricamento in corso..";

            speedText.text = "velocità";
            settingText.text = "opzioni";
            freeDriftText.text = "Miglior punteggio";
            careerText.text = "carriera";
            careerText2.text = "carriera";
            backText.text = "indietro";
            playText.text = "gioca";
            levelMikarText.text = "Ricompensa di gara";
            levelKazancText.text = "Guadagno Race";
            bestText.text = "Miglior punteggio";

            volumeText.text = "audio";
            backSettingText.text = "indietro";
            nicknameIcText.text = "cambiamento soprannome..";
            nicknameNextText.text = "Successiva";

            cikisText.text = "vuoi davvero uscire?";
            noText.text = "no";
            yesText.text = "si";

            yeterliPara[0].text = "Non ci sono soldi a sufficienza!";
            yeterliPara[1].text = "Non ci sono soldi a sufficienza!";
            yeterliPara[2].text = "Non ci sono soldi a sufficienza!";

            watchText[0].text = "guarda un video per guadagnare 1000 gettoni";
            watchText[1].text = "guarda un video per guadagnare 1000 gettoni";
            watchText[2].text = "guarda un video per guadagnare 1000 gettoni";

            watchBackText[0].text = "indietro";
            watchBackText[1].text = "indietro";
            watchBackText[2].text = "indietro";

            watchButtonText[0].text = "guarda";
            watchButtonText[1].text = "guarda";
            watchButtonText[2].text = "guarda";

            arabaRengiText.text = "colore";
            controllerText.text = "controllore";
            changeNicknameText.text = "cambiamento soprannome";

            freeMoneyText.text = "Prendi i soldi gratis";

            for (int i = 0; i < enYuksekSkorText.Length; i++)
            {
                enYuksekSkorText[i].text = "Il mio punteggio più alto";
                leaderboard[i].text = "Leaderboard";
            }
        }

        else if (dilPaketi == "English")
        {
            // English is the last branch, reached only when dilPaketi is exactly "English";
            // Start's empty-value default and DilDegis both produce this name, while unlisted
            // names skip it.
            loadingText.text = "Loading..";

            speedText.text = "Speed";
            settingText.text = "Settings";
            freeDriftText.text = "Free Drift";
            careerText.text = "Career";
            careerText2.text = "Career";
            backText.text = "Back";
            playText.text = "Play";
            levelMikarText.text = "Level Price";
            levelKazancText.text = "Level Reward";
            bestText.text = "Best scores";

            volumeText.text = "Volume";
            backSettingText.text = "Back";
            nicknameIcText.text = "Change nickname..";
            nicknameNextText.text = "Next";

            cikisText.text = "Do you want to quit the game?";
            noText.text = "No";
            yesText.text = "Yes";

            yeterliPara[0].text = "Not enough money!";
            yeterliPara[1].text = "Not enough money!";
            yeterliPara[2].text = "Not enough money!";

            watchText[0].text = "Watch a video to earn 1000!";
            watchText[1].text = "Watch a video to earn 1000!";
            watchText[2].text = "Watch a video to earn 1000!";

            watchBackText[0].text = "Back";
            watchBackText[1].text = "Back";
            watchBackText[2].text = "Back";

            watchButtonText[0].text = "Watch";
            watchButtonText[1].text = "Watch";
            watchButtonText[2].text = "Watch";

            arabaRengiText.text = "Paint";
            controllerText.text = "Controller";
            changeNicknameText.text = "Change nickname";

            freeMoneyText.text = "Get free money";

            // Same loop as the other branches; leaderboard entries read "Leaderboard" here, as
            // they also do in the French, German and Italian branches.
            for (int i = 0; i < enYuksekSkorText.Length; i++)
            {
                enYuksekSkorText[i].text = "My high score";
                leaderboard[i].text = "Leaderboard";
            }
        }
    }
}
