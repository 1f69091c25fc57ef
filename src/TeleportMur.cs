/*
 * Moves any Cubs object that enters to target and raises the score animation flag.
 */
using UnityEngine;

public class TeleportMur : MonoBehaviour {
	public Transform target;


	void OnTriggerEnter(Collider cub)
	{

		if(cub.tag == "Cubs")
		{
			Global.AnimScore = true;
			cub.transform.position = target.position;
			
		}
	}
	void Main ()
	{
		
	}
}
