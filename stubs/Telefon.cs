// Stands in for the phone behind Komunikacija: its installed packages (the host sets them), its
// analytics, and its ad networks (a rewarded video that plays to its end and then calls back, an
// interstitial that can be closed, a native ad that can be opened). Nothing is shown: each prints
// what happened.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class Telefon
{
	public static List<string> InstaliraniPaketi = new List<string>();
	public static List<string> Dogadjaji = new List<string>();
	public static float TrajanjeVidea = 1f;

	public static bool DaLiJeInstalirana(string paket)
	{
		return InstaliraniPaketi.Contains(paket);
	}

	public static void LogujDogadjaj(string dogadjaj)
	{
		Dogadjaji.Add(dogadjaj);
		Debug.Log("Analitika: " + dogadjaj);
	}

	// A coroutine for the caller to run: the video plays for TrajanjeVidea seconds, then odgledan is called.
	public static IEnumerator PustiVideo(Action odgledan)
	{
		Debug.Log("Video reklama pocinje");
		yield return new WaitForSeconds(TrajanjeVidea);
		Debug.Log("Video reklama odgledana");
		odgledan();
	}

	public static void ZatvoriInterstitial()
	{
		Debug.Log("Interstitial zatvoren");
	}

	public static void OtvoriNativeAd()
	{
		Debug.Log("Native reklama otvorena");
	}
}
