using UnityEngine;

public class Destroy : MonoBehaviour {
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Objects with this script are removed right away when play stops. In level mode they are
		// removed two seconds after completion.
		if(!Global.play) Destroy(gameObject);
		if(Global.level == true) Destroy(gameObject, 2.0f);
	}
	void Main ()
	{
		
	}
}
