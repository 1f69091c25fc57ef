/*
 * A click on Game_Mode_bg clears Global.gameMode while skin, info and play are all off.
 */
using UnityEngine;

public class GameModeRetour : MonoBehaviour {
	void Start () {
	
	}
	
	void OnMouseDown () {
		if (this.name == "Game_Mode_bg" && Global.skin == false && Global.info == false && Global.play == false)
		{
			Global.gameMode = false;
		}
	}
	void Main () {
	
	}
}
