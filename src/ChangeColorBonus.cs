using UnityEngine;

public class ChangeColorBonus : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// This copies the shared hue from ChangeColor with a brighter value of 0.8, so bonuses
		// stay matched to the walls.
		GetComponent<Renderer>().material.color = Color.HSVToRGB(ChangeColor.Nbcolor, 0.5f, 0.8f);
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<Renderer>().material.color = Color.HSVToRGB(ChangeColor.Nbcolor, 0.5f, 0.8f);
	}
	void Main ()
	{
		
	}
}
