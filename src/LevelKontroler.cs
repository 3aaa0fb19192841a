/*
 * Tracks the player's level and points, keeps both in PlayerPrefs, and drives a progress fill and
 * a level-up reward screen. Points come in through PovecajPoene. Each frame Update compares them
 * with the current level's threshold, eases a fill ratio toward the result and writes it to a
 * material cutoff. When the eased ratio passes 1, ProveriPoene checks that the threshold is really
 * exceeded, and PovecajLevel moves to the next level and resets the points. It then either lays
 * out the rewards the new level unlocks (Otkljucavanje) or, past level 73, shows only the potion
 * view.
 */
using UnityEngine;

public class LevelKontroler : MonoBehaviour {

    public GameObject preMaxa, posleMaxa;
    /// <summary>
    /// OdnosXZidovi and OdnosYZidovi give UcitajZid its texture tiling per wall number, so they
    /// need an entry for every index of ZidoviLeveli.
    /// </summary>
    public float[] OdnosXZidovi, OdnosYZidovi, OdnosXPodovi, OdnosYPodovi, OdnosXStolovi, OdnosYStolovi, OdnosXPodoviKupatilo, OdnosYPodoviKupatilo, OdnosXPosteljine, OdnosYPosteljine;
    /// <summary>
    /// Tint per door number for UcitajVrataKup, indexed like VrataLeveli.
    /// </summary>
    public Color32[] Boje;
    /// <summary>
    /// Reward preview materials; the running reward count in Otkljucavanje picks which one a
    /// texture reward is drawn on, starting at 0.
    /// </summary>
    public Material[] Dobici;
    public GameObject NoviLevelEkran;
    public Material LevelCuttOfMat;
    public TextMesh LevelTXT, LevelCongradTxt;
    private int Poeni;
    /// <summary>
    /// Eased fill ratio that follows Poeni divided by the threshold in Update; it is set to 0 on
    /// level-up so the fill starts over empty.
    /// </summary>
    private float OdnosTemp;
    /// <summary>
    /// Slots 0 to 3 are the first-position icons for Regali, Police, Frizideri and Lampe; slots 4
    /// to 7 are their second-position icons.
    /// </summary>
    public GameObject[] ikoniceDelovi;
    public GameObject meshSlika1, meshSlika2;
    public glavniEkran glavni;
    /// <summary>
    /// Points threshold per level, read at index level-1; a level ends only when Poeni is strictly
    /// greater, so level 1 needs at least 21 points.
    /// </summary>
    float[] MaxPoeniLevel = new float[] { 20, 40, 80, 100, 120, 140, 200, 210, 240, 250, 300, 300, 300, 300, 310, 320, 350, 400, 400, 420, 450, 450, 450, 450, 450, 500, 500, 500, 500, 550, 550, 600, 600, 600, 600, 600, 700, 700, 700, 750, 750, 800, 800, 850, 850, 900, 1100, 1100, 1100, 1100, 1200, 1200, 1200, 1200, 1200, 1300, 1300, 1300, 1400, 1400, 1500, 1500, 1500, 1600, 1600, 1600, 1600, 1600, 1600, 1600, 1600, 1600, 1600, 1600, 1600, 1600 };
    /// <summary>
    /// Threshold ProveriPoene uses from level 73 on.
    /// </summary>
    float maxPoeniPreko = 1600;
    /// <summary>
    /// Unlock tables: the index is the item number passed to the loader and the value is the level
    /// that unlocks it, so one level can unlock several items.
    /// </summary>
    int[] ZidoviLeveli = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 6, 9, 12, 16, 19, 22, 1, 25, 29, 31, 35, 39, 41, 46, 49, 53, 57, 61, 65, 69 };
    int[] PodoviLeveli = new int[] { 1, 1, 1, 1, 1, 6, 13, 19, 25, 32, 41, 49, 53, 62, 69 };
    int[] TepisiLeveli = new int[] { 1, 1, 1, 4, 12, 24, 33 };
    int[] StoloviLeveli = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 3, 7, 13, 17, 23, 30, 32, 39, 43, 47, 51, 54, 60, 70, 72 };
    int[] PodoviKupatiloLeveli = new int[] { 1, 1, 1, 1, 1, 5, 9, 14, 22, 27, 40, 45, 50, 55, 58, 61, 64, 68, 73 };
    int[] VrataLeveli = new int[] { 1, 1, 1, 1, 1, 4, 8, 17, 23, 34};
    int[] TepisiKupatiloLeveli = new int[] { 1, 1, 1, 1, 5, 10, 16, 20, 27, 34 };
    int[] PosteljineLeveli = new int[] { 1, 1, 1, 1, 1, 1, 7, 10, 14, 18, 21, 26, 29, 31, 40, 44, 47, 50, 52, 55, 59, 60, 64, 68, 71 };
    int[] DressupLeveli = new int[] { 1, 1, 1, 3, 1, 11, 18, 24, 28, 33 };
    int[] OutfitLeveli = new int[] { 1, 1, 1, 2, 8, 15, 21, 26, 30, 35, 38, 42, 46, 52, 54, 57, 62, 63, 66, 72, 73 };
    int[] NaocareLeveli = new int[] { 1, 1, 1, 1, 2, 11, 15, 20, 1, 28, 38, 43, 48, 51, 58, 63, 66 };
    int[] RegaliLeveli = new int[] { 1, 1, 36, 42, 56, 70 };
    int[] PoliceLeveli = new int[] { 1, 1, 37, 44, 65, 71 };
    int[] FrizideriLeveli = new int[] { 1, 1, 36, 45, 56, 67 };
    int[] LampeLeveli = new int[] { 1, 1, 37, 48, 59, 67 };
    /// <summary>
    /// Static, so every instance shares it and other code can read it without a reference; Start
    /// fills it from PlayerPrefs.
    /// </summary>
    public static int level = 1;

    // Use this for initialization
    void Start() {
		// A fresh install reads level 1 and 0 points; OdnosTemp starts at 0, so the fill grows
		// from empty after loading.
		level = PlayerPrefs.GetInt ("TrenutniLevel", 1);
        LevelTXT.text = level.ToString();
        Poeni = PlayerPrefs.GetInt("TrenutniPoeni", 0);

    }
    /// <summary>
    /// Awards 100 points below level 10 and 200 from level 10 on, passing through PovecajPoene so
    /// the tutorial check still applies.
    /// </summary>
    void PovecajTemp()
    {
        if (level < 5)
        {
            PovecajPoene(100);
        }
        else if (level < 10)
        {
            PovecajPoene(100);
        }
        else if (level < 15)
        {
            PovecajPoene(200);
        }
        else
        {
            PovecajPoene(200);
        }
    }
    void PovecajLevel()
    {
		// One potion per level-up; a missing key reads as 1, so the first level-up stores 2.
		int potions = PlayerPrefs.GetInt ("BrojPotions", 1);
		potions++;
		PlayerPrefs.SetInt ("BrojPotions", potions);

		if (GameObject.Find ("Glavni") != null) {
			// RequireReceiver makes Unity log an error if nothing on Glavni handles OsveziBroj.
			GameObject.Find ("Glavni").SendMessage ("OsveziBroj", SendMessageOptions.RequireReceiver);
		}
			
        // Points restart at zero for the new level, and any surplus over the threshold is lost.
        Poeni = 0;
        level++;
		if (GameObject.Find ("Komunikacija") != null) {
			GameObject.Find ("Komunikacija").SendMessage ("LogujDogadjaj", "DostigaoNoviLevel " + level.ToString ());
		}
        LevelTXT.text = level.ToString();
        LevelCongradTxt.text = level.ToString();
        PlayerPrefs.SetInt("TrenutniLevel", level);
        PlayerPrefs.SetInt("TrenutniPoeni", 0);
        // Zeroing the eased ratio keeps Update from seeing it above 1 again right away, and it
        // empties the fill at once.
        OdnosTemp = 0;
        // Level is at least 2 here, so the tables' leading 1 entries are never matched through
        // this path.
        if (level <= 73)
        {
            Otkljucavanje(level);
        }
        else
        {
            Debug.Log("skloni iteme i prikazi potion");
            NoviLevelSamoPotion();
        }
    }
    /// <summary>
    /// Shows the level-up screen with the after-max view in place of the before-max view.
    /// </summary>
    public void NoviLevelSamoPotion()
    {
        posleMaxa.SetActive(true);
        preMaxa.SetActive(false);
        Debug.Log("otkljucava level: " + level.ToString() );

        NoviLevelEkran.SetActive(true);
    }
    public void Otkljucavanje(int level)
    {
		// Materials are shared assets, so the door tint and wall tiling left by an earlier unlock
		// must be undone before new textures are applied.
		Dobici [0].color = Color.white;
		Dobici [1].color = Color.white;
		Dobici [0].mainTextureScale = new Vector2 (1, 1);
		Dobici [1].mainTextureScale = new Vector2 (1, 1);
		// The icons and both mesh pictures go back to their defaults; each icon reward below turns
		// one icon on and one picture off.
		for (int i = 0; i < 8; i++) {
			ikoniceDelovi [i].SetActive (false);
		}
		meshSlika1.SetActive (true);
		meshSlika2.SetActive (true);
        // brojac counts the rewards found so far and gives the slot for the next one. At level 6,
        // ZidoviLeveli[9] gives wall 9 in slot 0 and PodoviLeveli[5] gives floor 5 in slot 1.
        int brojac = 0;
        for (int i = 0; i < ZidoviLeveli.Length; i++)
        {
            if (ZidoviLeveli[i] == level)
            {
                UcitajZid(i, brojac);
                brojac++;
            }
        }
        for (int i = 0; i < PodoviLeveli.Length; i++)
        {
            if (PodoviLeveli[i] == level)
            {
                UcitajPod(i, brojac);
                brojac++;
            }
        }
        for (int i = 0; i < TepisiLeveli.Length; i++)
        {
            if (TepisiLeveli[i] == level)
            {
                UcitajTepih(i, brojac);
                brojac++;
            }
        }
        for (int i = 0; i < StoloviLeveli.Length; i++)
        {
            if (StoloviLeveli[i] == level)
            {
                UcitajStoljnjak(i, brojac);
                brojac++;
            }
        }
        for (int i = 0; i < PodoviKupatiloLeveli.Length; i++)
        {
            if (PodoviKupatiloLeveli[i] == level)
            {
                UcitajPodKup(i, brojac);
                brojac++;
            }
        }
        for (int i = 0; i < TepisiKupatiloLeveli.Length; i++)
        {
            if (TepisiKupatiloLeveli[i] == level)
            {
                UcitajTepihKup(i, brojac);
                brojac++;
            }
        }
        for (int i = 0; i < VrataLeveli.Length; i++)
        {
            if (VrataLeveli[i] == level)
            {
                UcitajVrataKup(i, brojac);
                brojac++;
            }
        }
        for (int i = 0; i < PosteljineLeveli.Length; i++)
        {
            if (PosteljineLeveli[i] == level)
            {
                UcitajPosteljinu(i, brojac);
                brojac++;
            }
        }
        for (int i = 0; i < DressupLeveli.Length; i++)
        {
            if (DressupLeveli[i] == level)
            {
                UcitajDress(i, brojac);
                brojac++;
            }
        }
        for (int i = 0; i < OutfitLeveli.Length; i++)
        {
            if (OutfitLeveli[i] == level)
            {
                UcitajOutfit(i, brojac);
                brojac++;
            }
        }
        for (int i = 0; i < NaocareLeveli.Length; i++)
        {
            if (NaocareLeveli[i] == level)
            {
                UcitajNaocare(i, brojac);
                brojac++;
            }
        }
		// These furniture categories pass only the slot, which picks an icon instead of a loaded
		// texture. At level 36, Regali lands in slot 0 and Frizideri in slot 1.
		for (int i = 0; i < RegaliLeveli.Length; i++)
		{
			if (RegaliLeveli[i] == level)
			{
				UcitajRegali(brojac);
				brojac++;
			}
		}
		for (int i = 0; i < PoliceLeveli.Length; i++)
		{
			if (PoliceLeveli[i] == level)
			{
				UcitajPolice(brojac);
				brojac++;
			}
		}
		for (int i = 0; i < FrizideriLeveli.Length; i++)
		{
			if (FrizideriLeveli[i] == level)
			{
				UcitajFrizideri(brojac);
				brojac++;
			}
		}
		for (int i = 0; i < LampeLeveli.Length; i++)
		{
			if (LampeLeveli[i] == level)
			{
				UcitajLampe(brojac);
				brojac++;
			}
		}
		Debug.Log("otkljucava level: " + level.ToString() + "a prikazani u ovom krugu su: " + brojac.ToString());

        NoviLevelEkran.SetActive(true);
    }
	/// <summary>
	/// Slot 0 shows icon 0 in place of meshSlika1, and any other slot shows icon 4 in place of
	/// meshSlika2. The Police, Frizideri and Lampe loaders use icons 1/5, 2/6 and 3/7 the same way.
	/// </summary>
	void UcitajRegali(int pozicija){
		Debug.Log ("orman " + pozicija);
		if (pozicija == 0) {
			ikoniceDelovi [0].SetActive (true);

		} else {
			ikoniceDelovi [4].SetActive (true);

		}
		if (pozicija == 0) {
			meshSlika1.SetActive(false);
		} else {
			meshSlika2.SetActive(false);
		}
	}

	void UcitajPolice(int pozicija){
		Debug.Log ("komoda " + pozicija);
		if (pozicija == 0) {
			ikoniceDelovi [1].SetActive (true);

		} else {
			ikoniceDelovi [5].SetActive (true);

		}
		if (pozicija == 0) {
			meshSlika1.SetActive(false);
		} else {
			meshSlika2.SetActive(false);
		}
	}
	void UcitajFrizideri(int pozicija){
		Debug.Log ("frizider " + pozicija);
		if (pozicija == 0) {
			ikoniceDelovi [2].SetActive (true);

		} else {
			ikoniceDelovi [6].SetActive (true);

		}


		if (pozicija == 0) {
			meshSlika1.SetActive(false);
		} else {
			meshSlika2.SetActive(false);
		}
	}
	void UcitajLampe(int pozicija){
		if (pozicija == 0) {
			ikoniceDelovi [3].SetActive (true);

		} else {
			ikoniceDelovi [7].SetActive (true);

		}

		if (pozicija == 0) {
			meshSlika1.SetActive(false);
		} else {
			meshSlika2.SetActive(false);
		}
	}

    void UcitajDress(int dress, int mat)
    {
        // Resources.Load returns null for a missing path and the as cast gives null for a
        // non-Texture2D asset, so either case leaves the material without a main texture.
        Dobici[mat].mainTexture = Resources.Load("ZakljucaniDelovi/Krzno" + dress.ToString()) as Texture2D;
    }
    void UcitajOutfit(int outfit, int mat)
    {
        Dobici[mat].mainTexture = Resources.Load("ZakljucaniDelovi/Outfit" + outfit.ToString()) as Texture2D;
    }
    void UcitajNaocare(int naocare, int mat)
    {
        Dobici[mat].mainTexture = Resources.Load("ZakljucaniDelovi/Naocare" + naocare.ToString()) as Texture2D;
    }
    void UcitajZid(int zid, int mat)
    {
        Dobici[mat].mainTexture = Resources.Load("SobeDressUp/ZidoviPaterni/PaternZid" + zid.ToString()) as Texture2D;
        // Only walls set tiling; the other loaders keep the 1,1 scale that Otkljucavanje applies.
        Dobici[mat].mainTextureScale = new Vector2(OdnosXZidovi[zid], OdnosYZidovi[zid]);

    }

    void UcitajPod(int pod, int mat)
    {
        Dobici[mat].mainTexture = Resources.Load("SobeDressUp/PodoviPaterni/Patern" + pod.ToString()) as Texture2D;

    }

    void UcitajTepih(int tepih, int mat)
    {
        Dobici[mat].mainTexture = Resources.Load("SobeDressUp/Tepisi/Tepih" + tepih.ToString()) as Texture2D;
    }

    void UcitajStoljnjak(int sto, int mat)
    {
        Dobici[mat].mainTexture = Resources.Load("KuhinjaStoljnjaci/Stoljnjak" + sto.ToString()) as Texture2D;
    }

    void UcitajPodKup(int podkup, int mat)
    {
        Dobici[mat].mainTexture = Resources.Load("KupatiloDressUp/Plocice/Plocice" + podkup.ToString()) as Texture2D;
    }

    void UcitajTepihKup(int tepihkup, int mat)
    {
        Dobici[mat].mainTexture = Resources.Load("ZakljucaniDelovi/Tepih" + tepihkup.ToString()) as Texture2D;
    }

    void UcitajVrataKup(int vratakup, int mat)
    {
        // All doors share one texture, and the door number picks only the tint.
        Dobici[mat].mainTexture = Resources.Load("KupatiloDressUp/Vrata0") as Texture2D;
        Dobici[mat].color = Boje[vratakup];
    }
    void UcitajPosteljinu(int postelj, int mat)
    {
        Dobici[mat].mainTexture=Resources.Load("Posteljine/Posteljina"+postelj.ToString()) as Texture2D;

    }
    /// <summary>
    /// Saves level and points whenever the object is disabled, which includes unloading its scene.
    /// </summary>
    void OnDisable(){
        PlayerPrefs.SetInt("TrenutniLevel", level);
        PlayerPrefs.SetInt("TrenutniPoeni", Poeni);
    }
    void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            // Only points are written on pause, because PovecajLevel already stores the level each
            // time it changes.
            PlayerPrefs.SetInt("TrenutniPoeni", Poeni);
        }
    }
    public void PovecajPoene(int broj)
    {
        // Points count only when glavni.ProveriDaLiJeTutorijal() returns false.
        if (! glavni.ProveriDaLiJeTutorijal())
        {
            Poeni += broj;
        }
    }
    private void ProveriPoene()
    {

		if (!glavni.ProveriDaLiJeTutorijal()) {
			// Below level 73 the threshold is the table entry at level-1; from 73 on it is
			// maxPoeniPreko.
			if (level < 73) {
				if (Poeni > MaxPoeniLevel [level - 1]) {
					PovecajLevel ();
				}
			} else {
				if (Poeni > maxPoeniPreko) {
					PovecajLevel ();
				}
			}
		}
    }

    // Update is called once per frame
    void Update()
    {
        // Poeni is an int but the divisor is a float, so this is float division: level 3 with 60
        // points gives 60/80 = 0.75. Min keeps the index inside the table for high levels.
        float odnos = Poeni / MaxPoeniLevel[Mathf.Min(level, MaxPoeniLevel.Length) - 1];
        // Each frame closes 2% of the remaining gap, so the fill speed depends on frame rate. The
        // ratio passes 1 only once Poeni exceeds the threshold: exactly 20 points at level 1
        // approaches 1 but never crosses it.
        OdnosTemp = Mathf.Lerp(OdnosTemp, odnos, 0.02f);
        if (OdnosTemp > 1)
        {
            ProveriPoene();
        }

        // The cutoff falls as the fill grows, so a ratio of 0.75 gives 0.25. The 0.002 floor stops
        // it from reaching zero or going negative once the ratio passes 1.
        float cutOffVrednost = 1 - OdnosTemp;
		if (cutOffVrednost < 0.002f) {
			cutOffVrednost = 0.002f;
		}
        LevelCuttOfMat.SetFloat("_Cutoff", cutOffVrednost);
    }
}
