/*
 * Handles an object tagged Cubs entering this trigger by moving it to target, then acts on this
 * object's own tag. For "points" it plays a sound, hides this object and adds a random bonus to
 * Global.point with a two-second animation parented to target. For "BonusEnd" it sets the level
 * and gift flags with a gift worth 10 × Global.TextLevel. Leaving clears the score animation
 * flags, and Update shows the renderer again while Restart.replay is 1.
 */
using UnityEngine;

public class AddPointsCub : MonoBehaviour {
	public Transform target;
	public Animator AnimPoint;
	public GameObject AnimAddPoint;
	public static float nbPoint = 1;

	public UnityScript.Lang.Array nbAlea;
	private AudioSource SonBonus;


	public AddPointsCub ()
	{
		// Values repeat to weight the draw, so 5 has one chance in 13.
		nbAlea = (UnityScript.Lang.Array)(System.Array) new int [] {1, 1, 1, 1, 1, 1, 2, 2, 2, 3, 3, 4, 5};
	}
	void Start ()
	{
		SonBonus = GameObject.Find("SonBonus").GetComponent<AudioSource>();
	}
	void Update()
	{
		if (Restart.replay == 1) GetComponent<Renderer>().enabled = true;
	}
	void OnTriggerEnter(Collider cub)
	{

		if(cub.tag == "Cubs")
		{
			Global.AnimScore = true;
			cub.transform.position = target.position;
			if(this.tag == "points")
			{
				SonBonus.Play();
				// The index runs over all 13 entries; six of them give 1.
				nbPoint = System.Convert.ToSingle(nbAlea[Random.Range(0,13)]);

				GetComponent<Renderer>().enabled = false;
				GameObject instance = Instantiate (AnimAddPoint, transform.position, AnimAddPoint.transform.rotation) as GameObject;
				instance.transform.parent = target.transform;
				
				Destroy(instance, 2.0f);
				Global.point = (int)(Global.point + nbPoint);
				this.AnimPoint.SetBool ("point", true);
			}
			if(this.tag == "BonusEnd")
			{
				SonBonus.Play();

				Global.level = true;
				Global.Cadeau = true;
				Global.PointCadeau = 10 * Global.TextLevel;
			}
		}
	}
	void OnTriggerExit(Collider cub)
	{
		Global.AnimScore = false;
		if(this.tag == "points")this.AnimPoint.SetBool ("point", false);
	}
	void Main ()
	{
		
	}
}
