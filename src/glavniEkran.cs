using UnityEngine;

public class glavniEkran : MonoBehaviour {

	public TextMesh BrojPotionsTXT;
	public KontrolaEkrana kontrolaEkrana;

	void Start () {
		OsveziBroj();
	}

	// Tutorijal traje dok nije sacuvan kljuc "tutorijal".
	public bool ProveriDaLiJeTutorijal () {
		return !PlayerPrefs.HasKey("tutorijal");
	}

	// Korak 0 je kupanje, kojim se tutorijal zavrsava.
	void ProveriTutorijal (int korak) {
		if (korak == 0) {
			PlayerPrefs.SetString("tutorijal", "aaa");
		}
	}

	void OsveziBroj () {
		BrojPotionsTXT.text = PlayerPrefs.GetInt("BrojPotions", 1).ToString();
	}

	void UkljuciPrethodnu () {
		kontrolaEkrana.UpaliEkran(kontrolaEkrana.Prethodni);
	}
}
