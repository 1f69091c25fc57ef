/*
 * On a Cubs entry, counts a play in Global.PlayAd, moves the cub to target and Base to target2,
 * and sets replay to 1 for other components to read; 0.1 s after an exit it returns to 0.
 */
using UnityEngine;
using System.Collections;

public class Restart : MonoBehaviour {
	public GameObject Base;
	public Transform target;
	public Transform target2;

	public static int replay;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	
	}
	void OnTriggerEnter(Collider cub)
	{

		if(cub.tag == "Cubs")
		{
			Global.PlayAd = Global.PlayAd + 1;
			replay = 1;
			cub.transform.position = target.position;
			Base.transform.position = target2.position;
		}
	}
	IEnumerator OnTriggerExit(Collider cub)
	{
		yield return new WaitForSeconds(0.1f);
		replay = 0;
	}
	void Main ()
	{
		
	}
}
