using UnityEngine;

/// <summary>
/// The game's link to the phone, its ad networks and analytics. Here the phone is the stand-in in stubs/Telefon.cs.
/// </summary>
public class Komunikacija : MonoBehaviour {

	public static bool Chartboost;
	public static string adtitleFace;
	public static string adCalltoActionFace;
	public static string putanjaDoLogoa;
	public static string adAdChoiceUrl;

	public string[] Paketi; // sestrinske igrice, redom kao ikonice u DownloadIcons
	public GameObject WatchedVideoDijalog;

	public bool IsAppInstalled (string paket) {
		return Telefon.DaLiJeInstalirana(paket);
	}

	// Odgovara DownloadIcons sa 'i' za svaku instaliranu i 'n' za svaku koja nije.
	void ProveriDownload () {
		string poruka = string.Empty;
		for (int ii = 0; ii < Paketi.Length; ii++) {
			poruka += IsAppInstalled(Paketi[ii]) ? "i" : "n";
		}
		GameObject.Find("DownloadIcons").SendMessage("PodesiIkonice", poruka);
	}

	void LogujDogadjaj (string dogadjaj) {
		Telefon.LogujDogadjaj(dogadjaj);
	}

	void PustiVideoReklame () {
		StartCoroutine(Telefon.PustiVideo(VideoOdgledan));
	}

	// Nagrada: WatchedVideoDijalog dodaje potion kad se upali.
	void VideoOdgledan () {
		WatchedVideoDijalog.SetActive(true);
	}

	void SkloniChartboost () {
		Telefon.ZatvoriInterstitial();
		Chartboost = false;
	}

	public void OtvoriNativeAd () {
		Telefon.OtvoriNativeAd();
	}
}
