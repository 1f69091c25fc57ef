using UnityEngine;

public class Speed : MonoBehaviour 
{
	public GameObject Map;
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	void OnTriggerEnter(Collider cub)
	{
		// Entering the zone speeds up MoveMap and leaving it slows it down. Overlapping zones
		// share a single flag.
		if(cub.tag == "Cubs") MoveMap.speedUp = true;
	}
	void OnTriggerExit(Collider cub)
	{
		if(cub.tag == "Cubs") MoveMap.speedUp = false;
	}
	void Main ()
	{

	}
}
