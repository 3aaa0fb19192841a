/*
 * A static text, "Level" until something changes it.
 */
using UnityEngine;

public class xmlParser : MonoBehaviour {

	public static string LevelText = "Level";
}
