/*
 * Shows the dialog that follows a watched video. Each enable adds one to the stored BrojPotions
 * count, pauses the game with Time.timeScale 0 and sets the shared dialog flag; disabling undoes
 * the pause and the flag. Escape closes it, and the OK and close buttons play a sound and close it
 * when press and release hit the same object.
 */
using UnityEngine;

public class WatchedVideoDijalog : MonoBehaviour
{


    string rez;
    public Camera HUDCamera;

    public static bool Rate = false;
    public ZvuciSve pustiZvuk;

    // Use this for initialization
    void Start()
    {
        
    }

    void OnEnable()
    {

        // A missing key reads as 1, so the first enable stores 2; every later enable, including
        // showing the dialog again, adds one more.
        int potions = PlayerPrefs.GetInt("BrojPotions", 1);
        potions++;
        PlayerPrefs.SetInt("BrojPotions", potions);

        KontrolaMacke.aktivnidodatniekrani = true;

        Time.timeScale = 0;
    }

    void OnDisable()
    {
        Time.timeScale = 1;
        KontrolaMacke.aktivnidodatniekrani = false;
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            this.gameObject.SetActive(false);
        }

        if (Input.GetMouseButtonDown(0)) 
        {

            rez = RaycastFunct(Input.mousePosition);

            if (rez != string.Empty)
            {

            }

        }
        else if (Input.GetMouseButtonUp(0))
        {
            // The release is ignored when the press hit nothing.
            if (rez != string.Empty)
            {
                string x = RaycastFunct(Input.mousePosition);
                if (rez == x)
                {

                    if (x == "OKDuggme")
                    {
                        pustiZvuk.PustiZvuk(0);
                        this.gameObject.SetActive(false);

                    }
                    else if (x == "WatchVideoCloseDuggme")
                    {
                        pustiZvuk.PustiZvuk(0);
                        this.gameObject.SetActive(false);

                    }
                }
            }
        }
    }

    void AnimateButton(GameObject btn, int Onoff)
    {
    }

    string RaycastFunct(Vector3 tach)
    {

        RaycastHit hit;

        Ray ray = HUDCamera.ScreenPointToRay(tach + (Vector3.forward * 4.71f));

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
