/*
 * Switches each icon slot between two GameObjects according to one status character per slot. It
 * sends "ProveriDownload" to the "Komunikacija" object on enable and whenever the app resumes, and
 * PodesiIkonice applies a status string.
 */
using UnityEngine;

public class DownloadIcons : MonoBehaviour {

	public GameObject[] DecaIkonice;
	public GameObject[] DecaIkonicePlay;

	 void OnEnable () {
        GameObject.Find("Komunikacija").SendMessage("ProveriDownload");
	}

    void OnApplicationPause(bool paused)
    {
        // OnApplicationPause(false) means the app came back to the foreground, so the check is
        // repeated there as well as on enable.
        if (!paused) // The game has resumed
        {
            GameObject.Find("Komunikacija").SendMessage("ProveriDownload");
        }
    }

    /// <summary>
    /// Index ii of poruka drives slot ii: an 'i' shows DecaIkonicePlay[ii] and hides
    /// DecaIkonice[ii], and any other character does the reverse. For example, "ixi" shows the Play
    /// variants in slots 0 and 2. poruka and DecaIkonicePlay must both be at least as long as
    /// DecaIkonice, or indexing throws.
    /// </summary>
    public void PodesiIkonice(string poruka)
    {
        for (int ii = 0; ii < DecaIkonice.Length; ii++)
        {
            if (poruka[ii] == 'i')
            {
                DecaIkonice[ii].SetActive(false);
                DecaIkonicePlay[ii].SetActive(true);
            }
            else
            {
                DecaIkonice[ii].SetActive(true);
                DecaIkonicePlay[ii].SetActive(false);
            }

        }


    }
}
