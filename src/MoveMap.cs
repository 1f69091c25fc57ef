using UnityEngine;

public class MoveMap : MonoBehaviour {
	private float vitesse;
	public static bool speedUp;



	// Use this for initialization
	public MoveMap ()
	{
		vitesse = 8;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector2.left * vitesse * Time.deltaTime);
		// While speedUp is set, the speed rises by 0.5 per frame up to 12. Otherwise it falls back
		// to 8.
		if(speedUp == true && vitesse < 12)
		{
			vitesse = vitesse + 0.5f;
		}
		if(speedUp == false && vitesse > 8)
		{	
			vitesse = vitesse - 0.5f;
		}
	}

	void Main ()
	{
		
	}
}
