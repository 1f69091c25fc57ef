/*
 * Starts the renderer at a random hue and then keeps moving the static hue Nbcolor forward,
 * wrapping it to 0 at 1.
 */
using UnityEngine;

public class ChangeColor : MonoBehaviour {
	float delay;
	float timeCurrent;
	float timeCurrent2;
	public static float Nbcolor;

	public ChangeColor ()
	{
		delay = 1;
	}
	void Start ()
	{
		Nbcolor = Random.Range(0f, 0.9f);
		GetComponent<Renderer>().material.color = Color.HSVToRGB(Nbcolor, 0.6f, 0.75f);
	}
	
	// Update is called once per frame
	void Update ()
	{

		// timeCurrent is never assigned, so once fixed time passes one second the hue steps by
		// 0.0005 every frame.
		if (timeCurrent + delay < Time.fixedTime) 
			{
				Nbcolor = Nbcolor + 0.0005f;
				GetComponent<Renderer>().material.color = Color.HSVToRGB(Nbcolor, 0.5f, 0.7f);
			}
		if (Nbcolor >= 1) Nbcolor = 0;
	}
	void Main ()
	{
		
	}
}
