/*
 * Shows a promotion bubble for the first listed app that ProveriBubbleZaEksterneIgre finds missing
 * from the device, and deactivates itself when none is missing. The chosen listaIgrica entry and
 * the cross holder appear after a 0.2 s delay. Taps use the same press-and-release raycast match
 * as the other screens. A matched button logs an event through Komunikacija, opens a store page or
 * ad link, and hides the object. On disable, the oblacici transforms shrink to a tiny scale.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.UI;
public class PrikaziReklamuSleep : MonoBehaviour
{


    
        /// <summary>
        /// Set to a scale of 0.01 on disable; null entries are skipped.
        /// </summary>
        public Transform[] oblacici;
    public GameObject nativeHolder;
    public GameObject crossHolder;
    [Header("Native")]
    public Text callToActionTXT;
    public Text titleTXT;
    public Image ikonica;
    int brojacZaNativeAd;


    [Header("Cross")]
    public GameObject[] listaIgrica;

    /// <summary>
    /// Index into listaIgrica of the bubble being shown; stays -1 until UpaliCross runs.
    /// </summary>
    int prikazanaIgrica = -1;

    public Camera HudCamera;
    string rez2dKamera = string.Empty;

    void OnDisable()
    {
        for (int i = 0; i < oblacici.Length; i++)
        {
            if (oblacici[i] != null)
            {

                oblacici[i].localScale = new Vector3(0.01f, 0.01f, 0.01f);
            }        
        }
    }

    /// <summary>
    /// Every bubble and both holders are hidden first, so only the newly chosen entry shows.
    /// </summary>
    void OnEnable()
    {
        // sve bubblove ugasi
        for ( int i = 0; i < listaIgrica.Length; i++ )
        {
            listaIgrica[i].SetActive(false);
        }
        nativeHolder.SetActive(false);
        crossHolder.SetActive(false);


        // Each returned key maps to a fixed listaIgrica index; "nema" or any other key deactivates
        // this object.
        string kojaIgricaPostojiNaUredjaju = ProveriBubbleZaEksterneIgre();

        if (kojaIgricaPostojiNaUredjaju == "masha")
        {
            UpaliCross(0);
        }
        else if (kojaIgricaPostojiNaUredjaju == "dog2")
        {
            UpaliCross(1);
        }
        else if (kojaIgricaPostojiNaUredjaju == "emmablast")
        {
            UpaliCross(2);
        }
        else if (kojaIgricaPostojiNaUredjaju == "oscar")
        {
            UpaliCross(3);
        }
        else if (kojaIgricaPostojiNaUredjaju == "emma")
        {
            UpaliCross(4);
        }
        else
        {
            this.gameObject.SetActive(false);
        }

        brojacZaNativeAd++;
    }

    /// <summary>
    /// Fills the native ad title and call-to-action from Komunikacija statics. When the logo file
    /// exists, it is loaded into a sprite with a centred pivot; LoadImage replaces the initial 2x2
    /// texture size with the image's own size.
    /// </summary>
    void UpaliNative()
    {
        titleTXT.text = Komunikacija.adtitleFace;
        callToActionTXT.text = Komunikacija.adCalltoActionFace;

        byte[] imageBytes;
        string path = Komunikacija.putanjaDoLogoa;
        if (File.Exists(path))
        {
            imageBytes = File.ReadAllBytes(path);
            Texture2D texture = new Texture2D(2, 2, TextureFormat.ARGB32, false);
            texture.LoadImage(imageBytes);
            ikonica.sprite = Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        }
        nativeHolder.SetActive(true);
    }

    void OtvoriIgru()
    {
        if (prikazanaIgrica == 0)
        {
            
        }
    }

    void UpaliCross(int igra)
    {
        // The index is recorded at once, before the delayed show runs.
        prikazanaIgrica = igra;
        StartCoroutine(UpaliCrossSaKashnjenje(igra));
    }

    IEnumerator UpaliCrossSaKashnjenje(int igra)
    {
        yield return new WaitForSeconds(0.2f);
        listaIgrica[igra].SetActive(true);
        crossHolder.SetActive(true);


    }



    // Update is called once per frame
    void Update()
    {
        // A click fires only when press and release hit the same object.
        if (Input.GetMouseButtonDown(0))
        {
            rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
        }
        else if (Input.GetMouseButtonUp(0))
        {
            string x = RaycastFunct2DCamera(Input.mousePosition);
            if (rez2dKamera == x)
            {
                KlikNa2DObjekat(x);
            }
        }
    }

    
    

    /// <summary>
    /// Each store button logs and opens its page, then hides the bubble. The native ad button asks
    /// Komunikacija to open the ad, and the ad-choice button opens its URL. Unknown names do
    /// nothing.
    /// </summary>
    void KlikNa2DObjekat(string imeObjekta)
    {

        Debug.Log("Bubble klik " + imeObjekta);
        if (imeObjekta == "MashaDugme")
        {
            OtvoriMashu();
            this.gameObject.SetActive(false);
        }
        else if (imeObjekta == "Dog2Dugme")
        {
            OtvoriDog2();
            this.gameObject.SetActive(false);
        }
        else if (imeObjekta == "EmmaBlastDugme")
        {
            OtvoriEmmaBlast();
            this.gameObject.SetActive(false);
        }
        else if (imeObjekta == "OscarDugme")
        {
            OtvoriOskara();
            this.gameObject.SetActive(false);
        }
        else if (imeObjekta == "EmmaTheCatDugme")
        {
            OtvoriEmu();
            this.gameObject.SetActive(false);
        }
        else if (imeObjekta == "nativeAdDugme")
        {
            Debug.Log("nativeAdDugme");
            if (GameObject.Find("Komunikacija"))
            {
                GameObject.Find("Komunikacija").GetComponent<Komunikacija>().OtvoriNativeAd();
            }
            this.gameObject.SetActive(false);
        }
        else if (imeObjekta == "adchoiceDugme")
        {
            Debug.Log("adchoiceDugme");
            Application.OpenURL(Komunikacija.adAdChoiceUrl);
            this.gameObject.SetActive(false);
        }
    }
    void OtvoriEmu()
    {
        GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj", "OtvaraIzbubble:emma");

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.mycatemma.virtualpet");

    }

    void OtvoriMashu()
    {
        GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj", "OtvaraIzbubble:masha");

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.mashathedog.myvirtualpet");
        

    }

    void OtvoriDog2()
    {
        GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj", "OtvaraIzbubble:dog2");

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.myvirtualpetgames.mytalkingdog2");
       

    }

    void OtvoriEmmaBlast()
    {
        GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj", "OtvaraIzbubble:emmablast");

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.emmathecat.fruitmania");
       
    }

    /// <summary>
    /// Logs only when a Komunikacija object exists, but the store page opens either way.
    /// </summary>
    void OtvoriOskara()
    {
        if (GameObject.Find("Komunikacija"))
            GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj", "OtvaraIzbubble:oscar");

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.oscarthecat.myvirtualpet");

    }

    /// <summary>
    /// Checks the apps in a fixed order and returns the key of the first one not installed, or
    /// "nema" when all are present. With no Komunikacija object it returns "oscar" without
    /// checking.
    /// </summary>
    string ProveriBubbleZaEksterneIgre()
    {

        if (GameObject.Find("Komunikacija"))
        {
            if (!GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled("com.mashathedog.myvirtualpet"))
            {
                return "masha";

            }
            else if (!GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled("com.emmathecat.fruitmania"))
            {
                return "emmablast";

            }
            else if (!GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled("com.oscarthecat.myvirtualpet"))
            {
                return "oscar";

            }
            else if (!GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled("com.myvirtualpetgames.mytalkingdog2"))
            {
                
                return "dog2";

            }
            else if (!GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled("com.mycatemma.virtualpet"))
            {
                return "emma";

            }
            else
            {
                return "nema";
            }
        }
        else
        {
            return "oscar";
        }
    }



    /// <summary>
    /// Returns the name of the object hit within 30 units of the HUD camera ray, or an empty
    /// string.
    /// </summary>
    string RaycastFunct2DCamera(Vector3 tach)
    {

        RaycastHit hit;

        Ray ray = HudCamera.ScreenPointToRay(tach + (Vector3.forward * 4.71f));

        if (Physics.Raycast(ray, out hit, 30f))
        {

            return hit.transform.name;

        }
        else
        {
            return string.Empty;
        }
    }




}
