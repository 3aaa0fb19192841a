/*
 * Holds inspector references to the room materials, the outfit material and the glasses objects
 * for the whole house. Start calls SrediDnevnu.
 */
using UnityEngine;

public class PodesiSveTeksture : MonoBehaviour {

	public Material ZidDnevna;
	public Material ZidKuhinja;
	public Material ZidKupatilo;
	public Material ZidSpavaca;
	public Material PodDnevna;
	public Material PodKupatilo;
	public Material TepihDnevna;
	public Material tepihKupatilo;
	public Material Stoljnjak;
	public Material Vrata;
	public Material Posteljina;
	public Material Odelo;
	public GameObject[] Naocare;

	void Start () {
		SrediDnevnu ();
	}

	void SrediDnevnu(){

	}

	void SrediKuhinju(){

	}

	void SrediKupatilo(){

	}

	void SrediSpavacu(){

	}

	void SrediModel(){

	}


}
