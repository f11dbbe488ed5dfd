/*
 * Translates the in-level labels (restart and main-menu buttons, pause, result and score captions)
 * into the language stored under "Dil" when the scene starts. Each listed language writes one
 * fixed string per label, and the four restart texts and the four main-menu texts all get the same
 * word. The final branch covers English, an empty value and any unlisted name, and rewrites only a
 * few labels, leaving the rest as authored in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelDil : MonoBehaviour
{
    /// <summary>
    /// Read once in Start; a change to "Dil" during the level is not picked up until the scene
    /// starts again.
    /// </summary>
    private string dilPaketi;

    /// <summary>
    /// Indexes 0 to 3 are written directly, so both arrays need at least four elements or Start
    /// throws before finishing the remaining labels.
    /// </summary>
    public Text[] restartText;
    public Text[] mainMenuText;

    public Text resumeText;
    public Text winmoneyText;
    public Text driftScoreText;
    public Text gameOvetText;
    public Text scoreText;
    public Text completeText;
    public Text freeScoreText;


    void Start()
    {
        // Unlike the menu scripts, an empty value gets no default here; it falls through to the
        // last branch.
        dilPaketi = PlayerPrefs.GetString("Dil");

        // Comparisons are exact and case-sensitive, so a value such as "turkish" would also end in
        // the last branch.
        if (dilPaketi == "Turkish")
        {
            // Each of the four slots gets the same text; a new language branch must fill all four
            // to match the others.
            restartText[0].text = "Tekrar Oyna";
            restartText[1].text = "Tekrar Oyna";
            restartText[2].text = "Tekrar Oyna";
            restartText[3].text = "Tekrar Oyna";

            mainMenuText[0].text = "Ana Menü";
            mainMenuText[1].text = "Ana Menü";          
            mainMenuText[2].text = "Ana Menü";
            mainMenuText[3].text = "Ana Menü";
    
            // The single Text references are used without a null check, so each must be assigned
            // in the Inspector.
            resumeText.text = "Devam";
            winmoneyText.text = "Galibiyet Kazanci";
            driftScoreText.text = "Drift Kazanci";
            gameOvetText.text = "Kaybettin";
            scoreText.text = "Skor";
           
            // freeScoreText repeats scoreText's word in every language branch.
            freeScoreText.text = "Skor";
            completeText.text = "Süre doldu";
        }

        else if (dilPaketi == "Chinese")
        {
            restartText[0].text = "再玩一次";
            restartText[1].text = "再玩一次";
            restartText[2].text = "再玩一次";
            restartText[3].text = "再玩一次";

            mainMenuText[0].text = "主菜单";
            mainMenuText[1].text = "主菜单";
            mainMenuText[2].text = "主菜单";
            mainMenuText[3].text = "主菜单";

            resumeText.text = "延续";
            winmoneyText.text = "增益胜利";
            driftScoreText.text = "增益漂移";
            gameOvetText.text = "游戏结束";
            scoreText.text = "点";
           
            freeScoreText.text = "点";
            completeText.text = "时间到";
        }

        else if (dilPaketi == "French")
        {
            restartText[0].text = "redémarrage";
            restartText[1].text = "redémarrage";
            restartText[2].text = "redémarrage";
            restartText[3].text = "redémarrage";

            mainMenuText[0].text = "menu principal";
            mainMenuText[1].text = "menu principal";
            mainMenuText[2].text = "menu principal";
            mainMenuText[3].text = "menu principal";

            resumeText.text = "continuer";
            winmoneyText.text = "faire de l'argent";
            driftScoreText.text = "drift argent";
            gameOvetText.text = "fin du jeu";
            scoreText.text = "points";

            freeScoreText.text = "points";
            completeText.text = "Le temps est écoulé!";
        }

        else if (dilPaketi == "Portuguese")
        {
            restartText[0].text = "Reiniciar";
            restartText[1].text = "Reiniciar";
            restartText[2].text = "Reiniciar";
            restartText[3].text = "Reiniciar";

            mainMenuText[0].text = "menu principal";
            mainMenuText[1].text = "menu principal";
            mainMenuText[2].text = "menu principal";
            mainMenuText[3].text = "menu principal";

            resumeText.text = "continuar";
            winmoneyText.text = "Ganhar dinheiro";
            driftScoreText.text = "drift dinheiro";
            gameOvetText.text = "fim de jogo";
            scoreText.text = "pontos";

            freeScoreText.text = "pontos";
            completeText.text = "Acabou o tempo!";
        }

        else if (dilPaketi == "German")
        {
            restartText[0].text = "Neustart";
            restartText[1].text = "Neustart";
            restartText[2].text = "Neustart";
            restartText[3].text = "Neustart";

            mainMenuText[0].text = "hauptmenü";
            mainMenuText[1].text = "hauptmenü";
            mainMenuText[2].text = "hauptmenü";
            mainMenuText[3].text = "hauptmenü";

            resumeText.text = "weiter";
            winmoneyText.text = "Geld verdienen";
            driftScoreText.text = "drift Geld";
            gameOvetText.text = "Spiel vorbei";
            scoreText.text = "Punkte";

            freeScoreText.text = "Punkte";
            completeText.text = "Die Zeit ist vorbei!";
        }

        else if (dilPaketi == "Spanish")
        {
            restartText[0].text = "Reiniciar";
            restartText[1].text = "Reiniciar";
            restartText[2].text = "Reiniciar";
            restartText[3].text = "Reiniciar";

            mainMenuText[0].text = "menu principal";
            mainMenuText[1].text = "menu principal";
            mainMenuText[2].text = "menu principal";
            mainMenuText[3].text = "menu principal";

            resumeText.text = "continuar";
            winmoneyText.text = "Ganar dinero";
            driftScoreText.text = "drift dinero";
            gameOvetText.text = "fin del juego";
            scoreText.text = "puntos";

            freeScoreText.text = "puntos";
            completeText.text = "Se acabó el tiempo!";
        }

        else if (dilPaketi == "Italian")
        {
            restartText[0].text = "Ricomincia";
            restartText[1].text = "Ricomincia";
            restartText[2].text = "Ricomincia";
            restartText[3].text = "Ricomincia";

            mainMenuText[0].text = "menu principale";
            mainMenuText[1].text = "menu principale";
            mainMenuText[2].text = "menu principale";
            mainMenuText[3].text = "menu principale";

            resumeText.text = "continua";
            winmoneyText.text = "Fare soldi";
            driftScoreText.text = "Drift soldi";
            gameOvetText.text = "Fine partita";
            scoreText.text = "punti";

            freeScoreText.text = "punti";
            completeText.text = "Il tempo è scaduto!";
        }

        else
        {
            // Fallback for English and anything else: only the main-menu, completion and resume
            // texts are set, so the restart, win-money, drift, game-over and score labels keep
            // whatever text the scene gave them.
            mainMenuText[0].text = "Main Menu";
            mainMenuText[1].text = "Main Menu";
            mainMenuText[2].text = "Main Menu";
            mainMenuText[3].text = "Main Menu";

            // A system language name such as "Japanese", saved by the first menu, also lands here.
            completeText.text = "Time's up!";
            resumeText.text = "continue";
        }
    }
}
