using UnityEngine;

public class MoveMapFixedScore : MonoBehaviour {
	private float vitesse;
	public static bool speedUp;
	private int RatioUp;
	// Use this for initialization
	void Start () {
		RatioUp = 10;
	}

	// Update is called once per frame
	void Update () {
		vitesse = 5 * Global.RatioLevel;
		transform.Translate(Vector2.left * vitesse * Time.deltaTime);
		// This component raises the ratio only at fixed scores, and its per-hundred values lag one
		// hundred behind MoveMapInfinity. At 100 the ratio rises once, while RatioUp is still 10.
		if(Global.score == 100 && RatioUp == 10) 
		{
			Global.RatioLevel = Global.RatioLevel + 0.15f;
			RatioUp = RatioUp + 10;
		}
		if(Global.score == 200) Global.RatioLevel = 2;
		if(Global.score == 300) Global.RatioLevel = 2.05f;
		if(Global.score == 400) Global.RatioLevel = 2.1f;
		if(Global.score == 500) Global.RatioLevel = 2.15f;
		if(Global.score == 600) Global.RatioLevel = 2.2f;
		if(Global.score == 700) Global.RatioLevel = 2.25f;
		if(Global.score == 800) Global.RatioLevel = 2.3f;
		if(Global.score == 900) Global.RatioLevel = 2.35f;
	}
	void Main ()
	{
		
	}
}
