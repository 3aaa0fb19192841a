/*
 * Holds an xmlParser reference and a fixed list of 21 language names, with an index starting at
 * -1; Start and Update do nothing.
 */
using UnityEngine;

public class PromenaJezika : MonoBehaviour 
{

    public xmlParser JezikSkripta;

    private string[] ImenaLok = new string[] { "Engleski", "Francuski", "Spanski", "Ruski", "Nemacki", "Portugalski", "Arapski", "Holandski", "Srpski", "Hrvatski", "Malezijski", "Turski", "Italijanski", "Indonezanski", "Vietnamski", "Grcki", "Danski", "Tajlandski", "Poljski", "Norveski", "Kineski" };

    private int BrojJezik = -1;
    
    // Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	}

  
    
 

}
