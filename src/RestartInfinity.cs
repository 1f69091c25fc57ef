/*
 * Shows the gift button exactly while Global.Cadeau is true, and on a Cubs entry destroys the cub,
 * counts a play and starts the game-over animation.
 */
using UnityEngine;

public class RestartInfinity : MonoBehaviour {
	public Animator AnimGameOver;
	private int alea;
	public GameObject BoutonCadeau;

	// Use this for initialization
	void Start () {
	
	}
	void Update()
	{
		if (Global.Cadeau == true) BoutonCadeau.active = true;
		if (Global.Cadeau == false) BoutonCadeau.active = false;
	}
	void OnTriggerEnter(Collider cub)
	{
		if(cub.tag == "Cubs")
		{
			Global.PlayAd = Global.PlayAd + 1;
			Destroy (cub.gameObject);
			// The integer Range excludes 4, so alea is 0 to 3 and alea > 0 gives the gift three
			// times in four once the score is at least 1.
			alea = Random.Range(0, 4);
			if(alea > 0 && Global.score >= 1)
			{
				Global.Cadeau = true;
			}
			if(Global.score >= 100)
			{
				Global.Cadeau = true;
			}
			AnimGameOver.SetBool ("gameover", true);
		}
	}
	void OnTriggerExit (Collider cub)
	{

	}
	void Main ()
	{
		
	}
}
