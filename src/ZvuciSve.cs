/*
 * Plays Zvuci clips by index on one AudioSource: one-shots, or one looped clip that ZaustaviLoop
 * stops only while it is still current.
 */
using UnityEngine;

public class ZvuciSve : MonoBehaviour {

	public AudioClip[] Zvuci;
	AudioSource izvor;

	void Awake () {
		izvor = GetComponent<AudioSource>();
	}

	public void PustiZvuk (int broj) {
		izvor.PlayOneShot(Zvuci[broj]);
	}

	public void PustiLoop (int broj) {
		izvor.clip = Zvuci[broj];
		izvor.loop = true;
		izvor.Play();
	}

	public void ZaustaviLoop (int broj) {
		if (izvor.clip == Zvuci[broj]) {
			izvor.Stop();
		}
	}
}
