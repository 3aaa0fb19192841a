/*
 * Keeps the game's static flags and drives the cat's Animator through the integer "animacija".
 * OnemoguciKlik blocks clicks for one second and restarts that timer when called again. Piskenje
 * holds Kupatilo.Piski true for trajanjePishanja seconds.
 */
using UnityEngine;
using System.Collections;

public class KontrolaMacke : MonoBehaviour {

	public static bool aktivnidodatniekrani;
	public static bool DaLiJeUDressUPSoba;
	public static bool DaLiJeUKupatilo;
	public static bool ImaPenu;
	public static bool TraziDaSeKupa;
	public static bool DaLiJeOkupana;
	public static bool PodigoHranu;

	public Animator animatorMacke;
	public bool mozeKlik = true;
	public float trajanjePishanja = 3f;

	public void PremiumAnimacije (int broj) {
		animatorMacke.SetInteger("animacija", broj);
	}

	public void OnemoguciKlik () {
		mozeKlik = false;
		StopCoroutine("OmoguciKlik");
		StartCoroutine("OmoguciKlik");
	}

	IEnumerator OmoguciKlik () {
		yield return new WaitForSeconds(1f);
		mozeKlik = true;
	}

	// Dok piski, vrata kupatila ostaju zatvorena.
	void ProbajPishanje () {
		StartCoroutine("Piskenje");
	}

	IEnumerator Piskenje () {
		Kupatilo.Piski = true;
		yield return new WaitForSeconds(trajanjePishanja);
		Kupatilo.Piski = false;
	}
}
