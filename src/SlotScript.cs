/*
 * While KontrolaMacke.PodigoHranu is false, the slot slides left; once x drops below -1, it jumps
 * right by 6.85 and re-shows its food child at a fixed spot.
 */
using UnityEngine;

public class SlotScript : MonoBehaviour {

	private Vector3 Dest;

	void Start () {
	
		// Dest is far to the left, so the slot wraps around long before it could reach it.
		Dest = new Vector3 (-1000f, 0f, 0f);
	
	}

	void Update () {

		if (KontrolaMacke.PodigoHranu == false) {
			// The slot moves at most 0.004 units per frame, so its speed depends on the frame
			// rate.
			transform.position = Vector3.MoveTowards (transform.position, Dest, 0.004f);
			if (transform.position.x < -1f) {
				transform.Translate(6.85f,0f,0f);
				Transform Hrana = transform.GetChild(0);
				Hrana.localPosition = new Vector3 (0f, 0.489f, -0.5f);
				Hrana.gameObject.SetActive(true);
			}
		}
	}
}
