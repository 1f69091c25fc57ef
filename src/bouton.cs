/*
 * Handles every main-menu button by its object name. Each press lowers the button 0.5 units, and
 * an action runs only when the Global menu flags show no conflicting panel or play state. Play
 * loads the Tuto scene on a first run (TutoSave 0) and opens the game-mode screen otherwise. The
 * sound buttons swap with each other. Info, skin and store open their panel animators, and the
 * matching Retour names close them.
 */
using UnityEngine;
using System.Collections;

public class bouton : MonoBehaviour
{
	private GameObject bg;
	private GameObject son;
	private GameObject sonOff;
	private Animator info;
	private Animator skin;
	private Animator store;

	/// <summary>
	/// Looks up scene objects by name once, so every later click uses these references.
	/// </summary>
	void Start ()
	{
		bg = GameObject.Find("Menu_bg");
		son = GameObject.Find("bouton_son");
		sonOff = GameObject.Find("bouton_son_off");
		info = GameObject.Find ("Menu_Info").GetComponent<Animator>();
		skin = GameObject.Find ("Menu_Skin").GetComponent<Animator>();
		store = GameObject.Find ("Menu_Store").GetComponent<Animator>();
	}
	IEnumerator OnMouseDown()
	{
		// OnMouseUp raises it again, and the tutorial paths also raise it after 0.2 s.
		transform.Translate (0, -0.5f, 0);
		if(this.name == "bouton_facebook" && Global.skin == false && Global.info == false && Global.gameMode == false) Application.OpenURL ("http://www.facebook.com/example.page/");
		if(this.name == "bouton_play" && Global.skin == false && Global.info == false && Global.gameMode == false && PlayerPrefs.GetInt("TutoSave")== 0)
		{
			tuto.valid = false;
			Global.play = true;
			Global.level = false;
			Global.gameMode = true;
			bg.transform.position = new Vector3 (bg.transform.position.x, 
			                                     -10,
			                                     bg.transform.position.z);
			Application.LoadLevel("Tuto");
			// The wait makes this handler run as a coroutine, so the scene load is started before
			// the button comes back up.
			yield return new WaitForSeconds(0.2f);
			transform.Translate (0, 0.5f, 0);
		}
		// TutoSave is checked for 1 separately, so any value other than 0 or 1 makes Play do
		// nothing.
		if(this.name == "bouton_play" && Global.skin == false 
		   && Global.info == false && Global.store == false && Global.gameMode == false && PlayerPrefs.GetInt("TutoSave")== 1) Global.gameMode = true;
		
		if(this.name == "bouton_son" && Global.skin == false && Global.play == false && Global.info == false)
		{
			Global.sound = false;
			son.active = false;
			sonOff.active = true;
			sonOff.transform.Translate(0, -1, 0);
		}
		if(this.name == "bouton_son_off" && Global.skin == false && Global.play == false &&  Global.info == false && Global.store == false)
		{
			Global.sound = true;
			sonOff.active = false;
			son.active = true;
			// son gets back the 0.5 from the press that hid it. sonOff went down 1 when shown and
			// 0.5 on this press, so +1.5 returns it.
			son.transform.Translate(0, 0.5f, 0);
			sonOff.transform.Translate(0, 1.5f, 0);
		}
		if(this.name == "bouton_info" && Global.skin == false && Global.play == false && Global.store == false)
		{
			Global.info = true;
			info.SetBool ("info", true);
			skin.SetBool ("info", false);
		}
		// Retour buttons close their panel without checking any flag.
		if(this.name == "RetourInfo")
		{
			info.SetBool ("info", false);
			Global.info = false;
		}
		if(this.name == "bouton_skin" && Global.play == false && Global.info == false && Global.store == false)
		{
			Global.skin = true;
			skin.SetBool ("info", true);
			info.SetBool ("info", false);
		}
		if(this.name == "RetourSkin")
		{
			skin.SetBool ("info", false);
			Global.skin = false;
		}
		if(this.name == "bouton_store" && Global.play == false && Global.info == false && Global.skin == false)
		{
			Global.store = true;
			store.SetBool ("info", true);
			skin.SetBool ("info", false);
			info.SetBool ("info", false);
		}
		if(this.name == "RetourStore")
		{
			store.SetBool ("info", false);
			Global.store = false;
		}
		if(this.name == "bouton_tutorial" && Global.skin == false && Global.info == false && Global.gameMode == false && Global.store == false)
		{
			tuto.valid = false;
			Global.play = true;
			Global.level = false;
			Global.gameMode = true;
			bg.transform.position = new Vector3 (bg.transform.position.x, 
			                                     -10,
			                                     bg.transform.position.z);
			Application.LoadLevel("Tuto");
			yield return new WaitForSeconds(0.2f);
			transform.Translate (0, 0.5f, 0);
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
