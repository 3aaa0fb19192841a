/*
 * Keeps five persistent play counters, loads them from PlayerPrefs in Start, and on each Povecaj
 * call increments one, saves it and, when it reaches exactly 50 or test is set, sends OtkljucajAch
 * with an index from 0 to 4 to the object named GooglePlay.
 */
using UnityEngine;

public class AchCounter : MonoBehaviour {
	/// <summary>
	/// When true, every increment sends the unlock message whatever the count is.
	/// </summary>
	public bool test ;
	private int brojTicTac ;
	private int brojJump ;
	private int brojSpikes;
	private int brojFlappy ;
	private int brojFood ;
	
	// Use this for initialization
	void Start () {
		brojTicTac = PlayerPrefs.GetInt("brojTicTac", 0);
		brojJump = PlayerPrefs.GetInt("brojJump", 0);
		brojSpikes = PlayerPrefs.GetInt("brojSpikes", 0);
		brojFlappy = PlayerPrefs.GetInt("brojFlappy", 0);
		brojFood = PlayerPrefs.GetInt("brojFood", 0);
	}

	public void PovecajTicTac(){
		brojTicTac++ ;
		Debug.Log("brojPaljenjaxo " + brojTicTac);
		PlayerPrefs.SetInt("brojTicTac" , brojTicTac);
		// Equality makes the message fire once, at 50; without test, a saved count already past 50
		// never triggers it again.
		if(brojTicTac == 50 || test){
			GameObject.Find("GooglePlay").SendMessage("OtkljucajAch", 0);
		}
	}
	
	public void PovecajJump(){
		brojJump++ ;
		Debug.Log("brojPaljenjajump " + brojJump);
		PlayerPrefs.SetInt("brojJump" , brojJump);
		if(brojJump == 50 || test){
			GameObject.Find("GooglePlay").SendMessage("OtkljucajAch", 1);
		}
	}
	
	public void PovecajSpikes(){
		brojSpikes++ ;
		Debug.Log("brojPaljenjaspikes " + brojSpikes);
		PlayerPrefs.SetInt("brojSpikes" , brojSpikes);
		if(brojSpikes == 50 || test){
			GameObject.Find("GooglePlay").SendMessage("OtkljucajAch", 2);
		}
	}
	
	public void PovecajFlappy(){
		brojFlappy++ ;
		Debug.Log("brojPaljenjaflappy " + brojFlappy);
		PlayerPrefs.SetInt("brojFlappy" , brojFlappy);
		if(brojFlappy == 50 || test){
			GameObject.Find("GooglePlay").SendMessage("OtkljucajAch", 3);
		}
	}
	
	public void PovecajFood(){
		brojFood++ ;
		Debug.Log("brojPaljenjafood " + brojFood);
		PlayerPrefs.SetInt("brojFood" , brojFood);
		if(brojFood == 50 || test){
			GameObject.Find("GooglePlay").SendMessage("OtkljucajAch", 4);
		}
	}
	
}
