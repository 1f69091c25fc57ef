/*
 * Pressing hides CodeSupport and shows StoreCubs, and releasing raises the button 0.5 units.
 */
using UnityEngine;

public class boutonRetourCode : MonoBehaviour
{
	public GameObject CodeSupport;
	public GameObject StoreCubs;

	void OnMouseDown()
	{
		CodeSupport.active = false;
		StoreCubs.active = true;
	}


	void OnMouseUp ()
	{
		transform.Translate (0, 0.5f, 0);
	}
	void Main()
	{

	}
}
