/*
 * While the left mouse button is held, moves the object toward the point under the cursor at up to
 * 27 units per second, keeping its height and aiming 3 units further in z.
 */
using UnityEngine;

public class MoveCubTouch : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Global.level == true) Destroy(gameObject, 2.0f);
		if(Input.GetMouseButton(0))
		{
			RaycastHit hit;
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray, out hit))
			{
				transform.position = Vector3.MoveTowards (transform.position, new Vector3(hit.point.x, 
				                                                            transform.position.y, hit.point.z + 3), 27*Time.deltaTime);
			}
		}
	}
	void Main ()
	{
		
	}
}
