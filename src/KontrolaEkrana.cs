/*
 * Shows screen broj of Ekrani and hides every other active one; Prethodni keeps the index of the
 * last one hidden.
 */
using UnityEngine;

public class KontrolaEkrana : MonoBehaviour {

	public GameObject[] Ekrani; // 3 je kuca
	public int Prethodni = 3;

	public void UpaliEkran (int broj) {
		for (int ii = 0; ii < Ekrani.Length; ii++) {
			if (ii != broj && Ekrani[ii].activeSelf) {
				Prethodni = ii;
				Ekrani[ii].SetActive(false);
			}
		}
		Ekrani[broj].SetActive(true);
	}
}
