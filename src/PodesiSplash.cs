/*
 * Each time the object is enabled, it sets its sprite from Resources "Splash/" plus a number,
 * choosing 1 to 3 at random when ukljucenRandom is set.
 */
using UnityEngine;

public class PodesiSplash : MonoBehaviour {

	public bool ukljucenRandom = true;

	/// <summary>
	/// This value is static, so the last number chosen is shared across all instances.
	/// </summary>
	public static int brojkaZaSplash = 1;
	
	void OnEnable(){
		if (ukljucenRandom == true)
			brojkaZaSplash = Random.Range (1, 4);
		GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Splash/"+brojkaZaSplash.ToString());
	}
}
