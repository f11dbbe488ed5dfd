/*
 * Pages through six ulke objects by index acikOlan, showing only that one; butons[0] is hidden at
 * index 5 and butons[1] at index 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelDegis : MonoBehaviour {

	public GameObject[] ulke;
	int acikOlan;
	public GameObject[] butons;


	void Start () {
		butons[0].SetActive (true);
		butons[1].SetActive (false);
	}


	public void LevelSol () {
		acikOlan--;
		ShowMenu ();
	}

	public void LevelSag () {
		acikOlan++;
		ShowMenu ();
	}

	void ShowMenu () {

		// Indexes outside 0–5 match no branch, so the buttons keep their last state.
		if (acikOlan < 5 && acikOlan > 0) {
			butons[0].SetActive (true);
			butons[1].SetActive (true);
		}
		else if (acikOlan == 5) {
			butons[0].SetActive (false);
			butons[1].SetActive (true);
		}
		else if (acikOlan == 0) {
			butons[0].SetActive (true);
			butons[1].SetActive (false);
		}


		for (int i = 0; i < 6; i++) {
			if (i == acikOlan) {
				ulke [i].SetActive (true);
			}
			else if (i != acikOlan) {
				ulke [i].SetActive (false);
			}
		}
	}
}
