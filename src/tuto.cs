using UnityEngine;

// The tutorial scene's script.
public class tuto : MonoBehaviour {
	public static bool valid;
}
