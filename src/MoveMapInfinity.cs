/*
 * Scrolls the map left at 5 × Global.RatioLevel units per second and raises that ratio as
 * Global.score grows. It adds 0.15 at each multiple of ten and sets fixed ratios and gift values
 * at each hundred.
 */
using UnityEngine;

public class MoveMapInfinity : MonoBehaviour {
	private float vitesse;
	public static bool speedUp;
	private int RatioUp;
	// Use this for initialization
	void Start () {
		RatioUp = 10;
	}
	
	// Update is called once per frame
	void Update () {
		// For example, the starting ratio of 1.8 gives 9 units per second.
		vitesse = 5 * Global.RatioLevel;
		transform.Translate(Vector2.left * vitesse * Time.deltaTime);
		// RatioUp moves ahead at once, so each ten adds 0.15 a single time even though this runs
		// every frame; from 1.8, score 10 gives 1.95.
		if(Global.score == RatioUp) 
		{
			Global.RatioLevel = Global.RatioLevel + 0.15f;
			RatioUp = RatioUp + 10;
		}
		// These run after the step, so at 100 the step's increase is overwritten with 2.
		if(Global.score == 100) Global.RatioLevel = 2f;
		if(Global.score == 200) Global.RatioLevel = 2.05f;
		if(Global.score == 300) Global.RatioLevel = 2.1f;
		if(Global.score == 400) Global.RatioLevel = 2.15f;
		if(Global.score == 500) Global.RatioLevel = 2.2f;
		if(Global.score == 600) Global.RatioLevel = 2.25f;
		if(Global.score == 700) Global.RatioLevel = 2.3f;
		if(Global.score == 800) Global.RatioLevel = 2.35f;
		if(Global.score == 900) Global.RatioLevel = 2.4f;
		if(Global.score == 1000) Global.RatioLevel = 2.45f;

		if(Global.score == 100) Global.PointCadeau = 100;
		if(Global.score == 200) Global.PointCadeau = 250;
		if(Global.score == 300) Global.PointCadeau = 400;
		if(Global.score == 400) Global.PointCadeau = 550;
		if(Global.score == 500) Global.PointCadeau = 700;
		if(Global.score == 600) Global.PointCadeau = 950;
		if(Global.score == 700) Global.PointCadeau = 1100;
		if(Global.score == 800) Global.PointCadeau = 1300;
		if(Global.score == 900) Global.PointCadeau = 2000;
		if(Global.score == 1000) Global.PointCadeau = 5000;
		// Uses >=, so 8000 is reapplied every frame for any score from 1100 up.
		if(Global.score >= 1100) Global.PointCadeau = 8000;
	}
	void Main ()
	{
		
	}
}
