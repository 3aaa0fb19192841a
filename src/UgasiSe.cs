/*
 * Deactivates its object 0.55 seconds after each time it is enabled.
 */
using UnityEngine;
using System.Collections;

public class UgasiSe : MonoBehaviour {

	void OnEnable () {
		StartCoroutine ("Ugasi");
	}
	
	IEnumerator Ugasi () {
		yield return new WaitForSeconds (.55f);
		gameObject.SetActive (false);
	}
}
