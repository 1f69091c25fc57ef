using UnityEngine;

public class Cadeau : MonoBehaviour {
	public Animator AnimCadeau;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
		AnimCadeau.SetBool("cadeau", true);
		// The reward is added on every click until Global.Cadeau hides the button. Called from the
		// animation, StopAnim clears the flag.
		Global.point = Global.point + Global.PointCadeau;
		Global.Cadeau = false;
	}
	void StopAnim()
	{
		AnimCadeau.SetBool("cadeau", false);
	}
	void Main ()
	{
		
	}
}
