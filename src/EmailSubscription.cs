/*
 * Runs a newsletter sign-up form that checks a name and an email address and posts them to a
 * server. Taps are found by raycasting from the HUD camera on press and on release. A click counts
 * only when both hit the same object, whose name then picks the action in KlikNa2DObjekat. Update
 * raises the form while either input field has focus and, through the sacekajMalo coroutine,
 * lowers it half a second after focus is lost. On a valid send, SubscribujWWW posts the data with
 * a list id chosen from the stored language; on success it marks the player as subscribed and
 * sends UpaliEkran with 3 to KontrolaEkrana.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Globalization;
using System.Text.RegularExpressions;

public class EmailSubscription : MonoBehaviour
{

    public InputField nameField;
    public InputField emailField;
    public GameObject errorName;
    public GameObject errorEmail;
    public Camera HudCamera;
    /// <summary>
    /// Name of the object hit on the last press. It is compared with the release hit to confirm a
    /// click, and Update checks it so that tapping send or close does not lower the form.
    /// </summary>
    string rez2dKamera;
    public ZvuciSve kojiZvuk;

    Komunikacija kom;

    /// <summary>
    /// Copied from the input fields when send is pressed, then read by SubscribujWWW as the posted
    /// values.
    /// </summary>
    private string name = string.Empty;
    private string email = string.Empty;
    /// <summary>
    /// Object name stored on press, so the release clears the pressed animation on that same
    /// button.
    /// </summary>
    private string pom = string.Empty;
    EventSystem system;
    Vector3 startPanelPos;

    public GameObject dugmiciGame;

    private TouchScreenKeyboard keyboard;
    /// <summary>
    /// Set once focus has hopped from one field to the other, so EndEditName and EndEditEmail hop
    /// only once; a layout reset clears it.
    /// </summary>
    private bool prebacio;

    public Transform panel;
    public GameObject introTekst;
    public Transform forma;
    /// <summary>
    /// True while the form is raised. It stops Update from raising it again every frame and lets
    /// the lowering branch run once when focus leaves.
    /// </summary>
    bool podesiPozicijuForme;

    public GameObject loader;

    /// <summary>
    /// Target of the POST in SubscribujWWW; being public, the inspector value replaces this
    /// default.
    /// </summary>
    public string adresaServera = "http://newsletter.example/subscribe";

    /// <summary>
    /// Set when a send rejects the name, so Update hides that error once the user edits the field.
    /// </summary>
    bool proveriErrorIme;
    bool proveriErrorEmail;

    /// <summary>
    /// Text length saved at the rejected send; any other non-empty length in Update counts as an
    /// edit. Example: rejected name "123" stores 3, typing a fourth character gives 4 and the error
    /// hides.
    /// </summary>
    int duzinaName;
    int duzinaEmail;

    void Start()
    {
       

    }

    /// <summary>
    /// Resets the form each time the screen is shown: hides the game buttons, loader and both
    /// errors, unlocks the fields and clears cached values. The static flag stays set until
    /// OnDisable.
    /// </summary>
    void OnEnable()
    {
        KontrolaMacke.aktivnidodatniekrani = true;
        dugmiciGame.SetActive(false);
        loader.SetActive(false);
        nameField.enabled = true;
        emailField.enabled = true;

        if (GameObject.Find("Komunikacija"))
        {
            kom = GameObject.Find("Komunikacija").GetComponent<Komunikacija>();
        }
        name = string.Empty;
        email = string.Empty;

        errorName.SetActive(false);
        duzinaName = 0;
        errorEmail.SetActive(false);
        duzinaEmail = 0;

        StartCoroutine("PodesiNaPocetku");
    }

    /// <summary>
    /// After 0.05 s, puts the form and panel back at their resting positions, shows the intro text
    /// and allows the field hop again.
    /// </summary>
    IEnumerator PodesiNaPocetku()
    {
        yield return new WaitForSeconds(0.05f);
        forma.localPosition = new Vector3(0f, -1.58f, 0f);
        panel.localPosition = new Vector3(0f, 0f, 0f);
        introTekst.SetActive(true);
        prebacio = false;
    }

    void OnDisable()
    {
        dugmiciGame.SetActive(true);
        loader.SetActive(false);
        nameField.enabled = true;
        emailField.enabled = true;

        prebacio = false;
        // Cancels a pending sacekajMalo so it cannot reset the layout after the screen is hidden.
        StopCoroutine("sacekajMalo");

        // The keyboard is closed only when one exists and is showing, because UgasiTastaturu does
        // no null check of its own.
        if ((keyboard != null) && (keyboard.active == true))
        {

            UgasiTastaturu();

        }

        KontrolaMacke.aktivnidodatniekrani = false;

    }

    public void UgasiTastaturu()
    {
        keyboard.active = false;
    }

    /// <summary>
    /// Moves focus to the email field the first time name editing ends; prebacio blocks further
    /// hops until a reset.
    /// </summary>
    public void EndEditName()
    {
        if (!prebacio)
        {
            
            emailField.Select();
            emailField.ActivateInputField();
            prebacio = true;
        }
    }

    public void EndEditEmail()
    {
        if (!prebacio)
        {
            
            nameField.Select();
            nameField.ActivateInputField();
            prebacio = true;
        }
    }

    // Update is called once per frame
    void Update()
    {

        // Escape either asks Komunikacija to dismiss the ad its static flag reports as showing, or
        // sends UpaliEkran with 3 to KontrolaEkrana.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (Komunikacija.Chartboost)
            {

                if (GameObject.Find("Komunikacija"))
                {
                    GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
                }

            }
            else
            {
                GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 3);
            }

        }




        // Press stores the hit object and starts its pressed animation. Release fires the click
        // only on the same object, then always ends the animation.
        if (Input.GetMouseButtonDown(0))
        {
            rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
            Debug.Log("email1: " + rez2dKamera);
            AnimacijaDugmeta(rez2dKamera, 0);
        }
        else if (Input.GetMouseButtonUp(0))
        {
            string x = RaycastFunct2DCamera(Input.mousePosition);
            Debug.Log("email2: " + x);
            if (rez2dKamera == x)
            {
                KlikNa2DObjekat(x);
            }
            AnimacijaDugmeta(rez2dKamera, 1);
        }


        // ERROR
        if (nameField.text.Length == 0)
        {


        }
        else if (nameField.text.Length != duzinaName)
        {
            // After a rejected send, any length change of non-empty text hides the name error and
            // the placeholder. An empty field leaves the error showing.
            if (proveriErrorIme)
            {

                nameField.placeholder.enabled = false;
                proveriErrorIme = false;
                errorName.SetActive(false);
                duzinaName = 0; 
              
            }
        }

        // ERROR
        if (emailField.text.Length == 0)
        {


        }
        else if (emailField.text.Length != duzinaEmail)
        {
            // Same edit detection as for the name, using the email length saved at the rejected
            // send.
            if (proveriErrorEmail )
            {

                emailField.placeholder.enabled = false;
                proveriErrorEmail = false;
                errorEmail.SetActive(false);
                duzinaEmail = 0;
                
            }
        }

        // Raises the form once when either field gains focus and cancels a pending lowering, so
        // the two moves do not overlap.
        if (nameField.isFocused || emailField.isFocused)
        {
            if (!podesiPozicijuForme)
            {
                podesiPozicijuForme = true;
                introTekst.SetActive(false);
                forma.localPosition = new Vector3(0f, 2.9f, 0f);
                panel.localPosition = new Vector3(panel.localPosition.x, 215f, panel.localPosition.z);
                StopCoroutine("sacekajMalo");
            }
        }
        else if (rez2dKamera != "SendDugme" && rez2dKamera != "xDugmeSubscribe" && !nameField.isFocused && !emailField.isFocused && podesiPozicijuForme)
        {



            // Reached only when neither field has focus, the form is raised and the last press was
            // not on send or close. Empty fields get their placeholders back.
            Debug.Log("Nije u fokusu name polje " + nameField.text.Length);
            Debug.Log("Nije u fokusu email polje " + emailField.text.Length);
            if (nameField.text.Length == 0 )
            {
                
                nameField.placeholder.enabled = true;
               
            }
            if (emailField.text.Length == 0)
            {

                emailField.placeholder.enabled = true;

            }
            // The layout moves back only after the delay, but the flag is cleared at once, so this
            // branch runs a single time.
            StartCoroutine("sacekajMalo");
            podesiPozicijuForme = false;
        }
    }

    /// <summary>
    /// Waits 0.5 s, then restores the resting layout as PodesiNaPocetku does; if a field regains
    /// focus during the wait, Update stops it.
    /// </summary>
    IEnumerator sacekajMalo()
    {
        yield return new WaitForSeconds(0.5f);
        forma.localPosition = new Vector3(0f, -1.58f, 0f);
        panel.localPosition = new Vector3(0f, 0f, 0f);
        introTekst.SetActive(true);
        prebacio = false;

    }

    



    /// <summary>
    /// Dispatches on the clicked object's name. The name and email buttons and any unlisted name do
    /// nothing.
    /// </summary>
    void KlikNa2DObjekat(string imeObjekta)
    {


        if (imeObjekta == "xDugmeSubscribe")
        {
            kojiZvuk.PustiZvuk(0);
            GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 3);
        }
        else if (imeObjekta == "NameDugme" || imeObjekta == "EmailDugme")
        {
            
        }
        else if (imeObjekta == "SendDugme")
        {
            bool da;
            bool da2;

            // Both checks always run, so each field shows its own error in one pass.
            name = nameField.text;
            email = emailField.text;

            // A name fails when it is empty or made only of digits, since IsAllNumbers returns
            // true for both: "Ana7" passes, "123" fails.
            if (!IsAllNumbers(name))
            {
                Debug.Log("************* Dobro je IME *********");
                da = true;
              
                errorName.SetActive(false);
               

            }
            else
            {
                Debug.Log("************* NIJE Dobro IME *********");
                proveriErrorIme = true;
                duzinaName = nameField.text.Length;
                
                da = false;
                errorName.SetActive(true);
                
            }


            // The address must pass both the regex check and the split-based check.
            if (IsValidEmail(email) && VerifyEmailAddress(email))
            {
                
                da2 = true;
                errorEmail.SetActive(false);
                Debug.Log("************* Dobar je Email *********");

            }
            else
            {
                proveriErrorEmail = true;
                duzinaEmail = emailField.text.Length;
                da2 = false;
                errorEmail.SetActive(true);
                Debug.Log("************* NIJE DOBAR Email *********");
            }

            // While the request is in flight the fields are locked and error tracking is cleared;
            // a failed request unlocks them again.
            if (da2 && da)
            {
                errorName.SetActive(false);
                errorEmail.SetActive(false);
                loader.SetActive(true);
                nameField.enabled = false;
                emailField.enabled = false;

                duzinaName = 0;
                duzinaEmail = 0;

                proveriErrorIme = false;
                proveriErrorEmail = false;

                StartCoroutine( SubscribujWWW() );
            }
         } 
    }

    /// <summary>
    /// Posts the name, the email, a fixed game tag and a list id to adresaServera, then waits for
    /// the response.
    /// </summary>
    IEnumerator SubscribujWWW()
    {
        WWWForm form = new WWWForm();

        form.headers["Method"] = "POST";
        form.headers["Accept"] = "application/json";

        // The list id follows the stored language preference, and any value not listed falls
        // through to the default id.
        string jezik = PlayerPrefs.GetString("jezik", "Engleski");

        string kojaLista = string.Empty;

        if (jezik == "Arapski"){ kojaLista = "YOUR_ARABIC_LIST_ID";}
        else if (jezik == "Engleski"){ kojaLista = "YOUR_ENGLISH_LIST_ID"; }
        else if (jezik == "Francuski"){ kojaLista = "YOUR_FRENCH_LIST_ID"; }
        else if (jezik == "Portugalski"){ kojaLista = "YOUR_PORTUGUESE_LIST_ID"; }
        else if (jezik == "Ruski"){ kojaLista = "YOUR_RUSSIAN_LIST_ID"; }
        else if (jezik == "Spanski"){ kojaLista = "YOUR_SPANISH_LIST_ID"; }
        else if (jezik == "Srpski"){ kojaLista = "YOUR_SERBIAN_LIST_ID"; }
        else if (jezik == "Turski"){ kojaLista = "YOUR_TURKISH_LIST_ID"; }
        else if (jezik == "Vijetnamski"){ kojaLista = "YOUR_VIETNAMESE_LIST_ID"; }
        else { kojaLista = "YOUR_DEFAULT_LIST_ID"; }


        form.AddField("name", name);
        form.AddField("email", email);
        form.AddField("Igrica", "MyTalkingDog");
        form.AddField("list", kojaLista);

        // form.data carries the encoded fields, and the form's headers dictionary is passed along
        // with the request.
        WWW w = new WWW(adresaServera, form.data, form.headers);

        yield return w;

        // On error only the loader and the field lock are undone, so the user can send again.
        if (w.error != null)//error
        {
            Debug.Log("NIJE Uspeno Subscribovao");
            loader.SetActive(false);
            nameField.enabled = true;
            emailField.enabled = true;
        }
        else
        {
            // On success this cancels any pending lowering, blocks the field hop, asks the coin
            // controller to refresh if it exists, stores the subscribed preference and switches
            // screens.
            StopCoroutine("sacekajMalo");

            prebacio = true;
            
            Debug.Log(" Uspeno Subscribovao");
            if (GameObject.Find("CoinsKontroler"))
            {
                GameObject.Find("CoinsKontroler").SendMessage("OsveziBrojKoina");
            }
            PlayerPrefs.SetString("subscribed", "aaa");
            GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 3);
            
        }
    }


    /// <summary>
    /// Returns true as soon as any character is a digit, and false for null or empty text: "ab1"
    /// gives true, "abc" false.
    /// </summary>
    bool IsNumber(string str)
    {
        if (string.IsNullOrEmpty( str ) )
        {
            return false;
        }

        for (int i = 0; i < str.Length; i++)
        {
            if (Char.IsNumber(str[i]))
            {
                return true;
            }
        }

        return false;
    }


    /// <summary>
    /// Counts digit characters and returns true when every character is one. Null or empty also
    /// returns true, so empty input fails both the name check and the local-part check.
    /// </summary>
    bool IsAllNumbers(string str)
    {
        int nc = 0;
        if (string.IsNullOrEmpty(str))
        {
            Debug.Log("Nul");
            return true;
            
        }

        for (int i = 0; i < str.Length; i++)
        {
            if (Char.IsNumber(str[i]))
            {
                nc++;
            }
        }
        if (nc == str.Length)
        {
            return true;
        }
        
        return false;
    }



    /// <summary>
    /// Set by DomainMapper during the Regex.Replace in IsValidEmail when the domain conversion
    /// throws; it is reset at the start of each check.
    /// </summary>
    bool invalid = false;

    /// <summary>
    /// Converts everything after the first @ to ASCII with IdnMapping, then matches the whole
    /// address against the pattern, ignoring case.
    /// </summary>
    public bool IsValidEmail(string strIn)
    {
        invalid = false;
        if (String.IsNullOrEmpty(strIn))
            return false;

        // Use IdnMapping class to convert Unicode domain names.
        strIn = Regex.Replace(strIn, @"(@)(.+)$", this.DomainMapper,RegexOptions.None);
        if (invalid)
            return false;

        // Return true if strIn is in valid e-mail format.
        return Regex.IsMatch(strIn,@"^(?("")(""[^""]+?""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" +
               @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,17}))$", RegexOptions.IgnoreCase);

    }

    /// <summary>
    /// Match evaluator for IsValidEmail. Group 1 is the @ and group 2 the domain; it returns them
    /// joined again with the converted domain, or with the original domain and invalid set if
    /// conversion throws.
    /// </summary>
    private string DomainMapper(Match match)
    {
        // IdnMapping class with default property values.
        IdnMapping idn = new IdnMapping();

        string domainName = match.Groups[2].Value;
        try
        {
            domainName = idn.GetAscii(domainName);
        }
        catch (ArgumentException)
        {
            invalid = true;
        }
        return match.Groups[1].Value + domainName;
    }

    bool VerifyEmailAddress(string address)
    {
        string[] host = address.Split(new char[] {'@'});
        if (host[0].Length < 1 || IsAllNumbers(host[0]))
        {
            return false;

        }
        else
        {
            if (host.Length == 2)
            {
                string[] domain = host[1].Split(new char[] { '.' });

                if (domain.Length >= 2)
                {
                    if (domain[domain.Length - 1].Length == 0 || domain[0].Length < 1 || domain[1].Length < 1 || IsNumber(domain[1]))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }


    /// <summary>
    /// On resume the loader is hidden and the fields are unlocked, even if a request is still
    /// pending.
    /// </summary>
    void OnApplicationPause(bool arg)
    {
        if (!arg)
        {
            

            loader.SetActive(false);
            nameField.enabled = true;
            emailField.enabled = true;

        }
    }

    //Animacija Dugmeta
    void AnimacijaDugmeta(string arg, int on)
    {

        // When on is 0, this stores the name and sets the Animator bool dugmePritisnuto. Any other
        // value clears it on the object stored by the last press, whatever arg is passed.
        if (on == 0)
        {
            pom = arg;

            if (GameObject.Find(pom) && GameObject.Find(pom).GetComponent<Animator>())
            {
                GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
            }

        }
        else
        {
            if (GameObject.Find(pom) && GameObject.Find(pom).GetComponent<Animator>())
            {
                GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
            }

        }
    }

    /// <summary>
    /// Casts a ray up to 30 units from the HUD camera through the screen point and returns the hit
    /// transform's name, or an empty string on a miss.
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
