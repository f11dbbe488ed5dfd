/*
 * Runs a paged menu of level packs. The index arttir picks which one object in pack is shown, and
 * Goster turns the two step buttons on or off so the index stays within the array. At start, each
 * stored best score is read from PlayerPrefs into its text label. When CarSelect.baglantiDurumu is
 * true, those scores are also submitted to Google Play leaderboards; when it is false, the
 * leaderboard buttons are hidden instead. The public Sola and Saga step the index and then call
 * Goster, and ShowScore opens one level's leaderboard.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeDriftCode : MonoBehaviour {

	/// <summary>
	/// Zero-based index of the visible pack. Sola and Saga change it with no bounds check of their
	/// own, so they rely on Goster hiding the button that would step out of range.
	/// </summary>
	int arttir;
	public GameObject[] pack;
	/// <summary>
	/// Goster hides button[0] on the first pack and button[1] on the last.
	/// </summary>
	public GameObject[] button;
	/// <summary>
	/// Filled from index 1 upward, so each index matches the PlayerPrefs key BestScore1, BestScore2
	/// and so on, and element 0 is never read. bestScoreText must be at least as long as this
	/// array.
	/// </summary>
	public float[] bestScore;
	public Text[] bestScoreText;

	public GameObject[] bestScoreButton;

	// Use this for initialization
	void Start ()
	{
		arttir = 0;
		button[0].SetActive(false);
		button[1].SetActive(true);

		// Hides leaderboard buttons 0 to 13, so bestScoreButton needs at least 14 elements or this
		// loop throws.
		if(CarSelect.baglantiDurumu == false)
		{
			for(int i=0; i<14; i++)
			{
				bestScoreButton[i].SetActive(false);
			}
		}

		for(int i=1; i<bestScore.Length; i++)
		{
			// GetFloat returns 0 for a missing key, so unplayed levels show 0. The int cast
			// truncates, so 123.9 displays as "123".
			bestScore[i] = PlayerPrefs.GetFloat("BestScore"+i);
			bestScoreText[i].text= string.Empty+ (int)bestScore[i];

			// For i from 1 to 14, the stored score is read again, truncated to long and submitted
			// to that level's leaderboard. Indexes above 14 submit nothing.
			if(CarSelect.baglantiDurumu)
			{
				if(i == 1)
				{
					SA_Singleton<GooglePlayManager>.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_1", (long)PlayerPrefs.GetFloat("BestScore1"));
				}
				else if(i == 2)
				{
					SA_Singleton<GooglePlayManager>.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_2", (long)PlayerPrefs.GetFloat("BestScore2"));
				}
				else if(i == 3)
				{
					SA_Singleton<GooglePlayManager>.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_3", (long)PlayerPrefs.GetFloat("BestScore3"));
				}
				else if(i == 4)
				{
					SA_Singleton<GooglePlayManager>.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_4", (long)PlayerPrefs.GetFloat("BestScore4"));
				}
				else if(i == 5)
				{
					SA_Singleton<GooglePlayManager>.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_5", (long)PlayerPrefs.GetFloat("BestScore5"));
				}
				else if(i == 6)
				{
					SA_Singleton<GooglePlayManager>.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_6", (long)PlayerPrefs.GetFloat("BestScore6"));
				}
				else if(i == 7)
				{
					SA_Singleton<GooglePlayManager>.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_7", (long)PlayerPrefs.GetFloat("BestScore7"));
				}
				else if(i == 8)
				{
					SA_Singleton<GooglePlayManager>.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_8", (long)PlayerPrefs.GetFloat("BestScore8"));
				}
				else if(i == 9)
				{
					SA_Singleton<GooglePlayManager>.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_9", (long)PlayerPrefs.GetFloat("BestScore9"));
				}
				else if(i == 10)
				{
					SA_Singleton<GooglePlayManager>.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_10", (long)PlayerPrefs.GetFloat("BestScore10"));
				}
				else if(i == 11)
				{
					SA_Singleton<GooglePlayManager>.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_11", (long)PlayerPrefs.GetFloat("BestScore11"));
				}
				else if(i == 12)
				{
					SA_Singleton<GooglePlayManager>.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_12", (long)PlayerPrefs.GetFloat("BestScore12"));
				}
				else if(i == 13)
				{
					SA_Singleton<GooglePlayManager>.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_13", (long)PlayerPrefs.GetFloat("BestScore13"));
				}
				else if(i == 14)
				{
					SA_Singleton<GooglePlayManager>.instance.SubmitScoreById("YOUR_LEADERBOARD_ID_14", (long)PlayerPrefs.GetFloat("BestScore14"));
				}
			}
		}		

		// Since arttir is 0 here, only pack[0] starts active.
		for(int i= 0; i<pack.Length; i++)
		{
			if(arttir == i)
			{
				pack[i].SetActive(true);
			}
			else if(arttir != i)
			{
				pack[i].SetActive(false);
			}
		}
	}

	void Goster()
	{
		// With three packs, arttir 0 shows only button[1], arttir 2 shows only button[0], and
		// arttir 1 shows both.
		if(arttir == 0)
		{
			button[0].SetActive(false);
			button[1].SetActive(true);
		}
		else if(arttir == pack.Length - 1)
		{
			button[0].SetActive(true);
			button[1].SetActive(false);
		}
		else
		{
			button[0].SetActive(true);
			button[1].SetActive(true);
		}

		// Makes only the pack at the new index active and hides every other pack.
		for(int i= 0; i<pack.Length; i++)
		{
			if(arttir == i)
			{
				pack[i].SetActive(true);
			}
			else if(arttir != i)
			{
				pack[i].SetActive(false);
			}
		}
	}

	public void Sola()
	{
		arttir--;
		Goster();
	}

	public void Saga()
	{
		arttir++;
		Goster();
	}

	/// <summary>
	/// The level numbers 1 to 14 match the BestScore indexes. Any other value opens no leaderboard.
	/// </summary>
	public void ShowScore(int level)
	{
		if(level == 1)
			SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID_1");
		if(level == 2)
			SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID_2");
		if(level == 3)
			SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID_3");
		if(level == 4)
			SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID_4");
		if(level == 5)
			SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID_5");
		if(level == 6)
			SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID_6");
		if(level == 7)
			SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID_7");
		if(level == 8)
			SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID_8");
		if(level == 9)
			SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID_9");
		if(level == 10)
			SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID_10");
		if(level == 11)
			SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID_11");
		if(level == 12)
			SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID_12");
		if(level == 13)
			SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID_13");
		if(level == 14)
			SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID_14");


	}
}
