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
		bool réponce = true;
		// Entering the zone speeds up MoveMap and leaving it slows it down. Overlapping zones
		// share a single flag.
		if(cub.tag == "Cubs") MoveMap.speedUp = réponce;
	}
	void OnTriggerExit(Collider cub)
	{
		bool réponce = true;
		if(cub.tag == "Cubs") MoveMap.speedUp = !réponce;
	}
	void Main ()
	{

	}
}
