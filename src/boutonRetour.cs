/*
 * Back button whose effect depends on Global.GamePosition. At 0 it raises the background to y = 7
 * and clears play, level and game mode. At 1 it does the same but keeps the game mode. At 2 it
 * steps back to 1, lowers the background to -10 and sets level.
 */
using UnityEngine;

public class boutonRetour : MonoBehaviour 
{
	private GameObject bg;

	void Start ()
	{
		bg = GameObject.Find("Menu_bg");
	}
	void OnMouseDown()
	{
		transform.Translate (0, -0.5f, 0);
		if(Global.GamePosition == 0)
		{
			bg.transform.position = new Vector3 (bg.transform.position.x, 
			                                     7,
			                                     bg.transform.position.z);
			Global.play = false;
			Global.level = false;
			Global.gameMode = false;
		}
		if(Global.GamePosition == 1)
		{

			bg.transform.position = new Vector3 (bg.transform.position.x, 
			                                     7,
			                                     bg.transform.position.z);
			Global.play = false;
			Global.level = false;
		}
		// Tested after the branch for 1, so a press at 2 lands on 1 without also running that
		// branch in the same click.
		if(Global.GamePosition == 2)
		{

			Global.GamePosition = 1;
			bg.transform.position = new Vector3 (bg.transform.position.x, 
			                                     -10,
			                                     bg.transform.position.z);
			Global.level = true;

		}
	}
	void OnMouseUp ()
	{
		transform.Translate (0, 0.5f, 0);
	}
	void Main ()
	{
		
	}
}
