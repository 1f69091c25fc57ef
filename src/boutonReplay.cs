/*
 * Game-over buttons, told apart by name, dip 0.5 on press and act on release. Life spends 1000
 * points to reload the infinity scene and keeps the score. Replay resets the ratio, score and gift
 * state before reloading. Share opens a feed dialog URL that carries the current score.
 */
using UnityEngine;

public class boutonReplay : MonoBehaviour 
{
	private string AppID;
	private string Link;
	private string Picture;
	private string Caption; 
	private string Description; 
	
	void Start ()
	{
		AppID = "YOUR_FACEBOOK_APP_ID";
		Link = "http://www.game-maker.example";
		Picture = "http://game-maker.example/img/logo/logo-appli.png";
		Caption = "Check out My New Score: ";
		Description = "Free Download, Moves the cub without touching walls, Unlock all levels, And get a MAX of point!";
	}
	void OnMouseDown()
	{
		transform.Translate (0, -0.5f, 0);
	}
	void OnMouseUp ()
	{
		transform.Translate (0, 0.5f, 0);

		// Exactly 1000 points leaves a balance of 0, and below that the release does nothing.
		if(this.name == "Life" && Global.point >= 1000)
		{
			Global.point = Global.point - 1000;
			TeleportTarget.nbTarget = 0;
			Global.Cadeau = false;
			Global.PointCadeau = 0;
			Application.LoadLevel("infinity");
		}
		if(name == "Replay")
		{
			Global.RatioLevel=1.8f;
			TeleportTarget.nbTarget = 0;
			Global.score = 0;
			Global.Cadeau = false;
			Global.PointCadeau = 0;
			Application.LoadLevel("infinity");
		}
		if(this.name == "Share")
		{
			Debug.Log("cool");
			// Parameters are percent-encoded by hand, and the score is appended as plain digits.
			Application.OpenURL("https://www.facebook.com/dialog/feed?app_id=" + AppID + 
			                    "&link=" + "http%3A%2F%2Fwww.game-maker.example" +
			                    "&picture=" + "http%3A%2F%2Fgame-maker.example%2Fimg%2Flogo%2Ficon-share.png" +
			                    "&caption=" + "Check+out+My+New+Score%3A+" + Global.score + 
			                    "&description=" + "Free+Download%2C+Moves+the+cub+without+touching+walls%2C+Unlock+all+levels%2C+And+get+a+MAX+of+point%21");
		}
	}
	void Main ()
	{
		
	}
}
