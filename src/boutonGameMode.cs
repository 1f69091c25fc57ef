/*
 * Game-mode buttons shrink to 0.7 × 0.95 when pressed and return to 0.75 × 1 after 0.2 s.
 * Levels_01 raises the background to y = 7 and sets play and level. Infinity_01 resets the ratio
 * to 1.8, the target count, the gift and the score, then loads the infinity scene. Both act only
 * while the game-mode screen is open and no skin or info panel is.
 */
using UnityEngine;
using System.Collections;

public class boutonGameMode : MonoBehaviour 
{
	public GameObject bg;

	IEnumerator OnMouseDown()
	{
		transform.localScale = new Vector3(0.7f, 0.95f, 1);
		if(this.name == "Levels_01" && Global.skin == false && Global.info == false && Global.gameMode == true)
		{
			bg.transform.position = new Vector3 (bg.transform.position.x, 
			                                     7,
			                                     bg.transform.position.z);
			Global.play = true;
			Global.level = true;
			yield return new WaitForSeconds(0.2f);
			transform.localScale = new Vector3(0.75f, 1, 1);
		}
		if(this.name == "Infinity_01" && Global.skin == false && Global.info == false && Global.gameMode == true)
		{
			Global.RatioLevel = 1.8f;
			TeleportTarget.nbTarget = 0;
			Global.Cadeau = false;
			Global.score = 0;
			
			Global.GamePosition = 1;
			Global.play = true;
			Global.level = false;
			bg.transform.position = new Vector3 (bg.transform.position.x, 
			                                     -10,
			                                     bg.transform.position.z);
			Application.LoadLevel("infinity");
			yield return new WaitForSeconds(0.2f);
			transform.localScale = new Vector3(0.75f, 1, 1);
		}
		// Runs after either branch as well, so a matching button is restored a second time.
		yield return new WaitForSeconds(0.2f);
		transform.localScale = new Vector3(0.75f, 1, 1);
	}
	void Main ()
	{
		
	}
}
