/*
 * Each "points" hit by a Cubs object adds one to nbTarget, the score and the gift value, then
 * hides this target, removes its first child and plays a two-second animation under Map. The tenth
 * hit destroys this target and the cub, which SpawnRooms reads as a win. A "BonusEnd" tag sets the
 * level flag instead.
 */
using UnityEngine;

public class TeleportTarget : MonoBehaviour {
	private Transform target;
	public Animator AnimPoint;
	public GameObject AnimAddPoint;
	public static int nbTarget;
	public GameObject map;
	private AudioSource SonBonus;

	// Use this for initialization
	void Start ()
	{
		SonBonus = GameObject.Find("SonBonus").GetComponent<AudioSource>();
		
		map = GameObject.Find("Map");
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

			if(this.tag == "points")
			{
				SonBonus.Play();
				nbTarget = nbTarget + 1;
				Global.score = Global.score + 1;
				Global.PointCadeau = Global.PointCadeau + 1;
				if(nbTarget == 10)
				{
					Destroy(gameObject);
					Destroy(cub.gameObject);
				}
				else
				{
					// Reads after the increment: SpawnCubs2 used index 0, so hit 1 sends the cub
					// to the target of roomsId[1].
					target = GameObject.Find ("Target" + SpawnRooms.roomsId[nbTarget]).GetComponent<Transform>();
					cub.transform.position = target.position;
				}
				GetComponent<Renderer>().enabled = false;
				Destroy(gameObject.transform.GetChild(0).gameObject);
				GameObject instance = Instantiate (AnimAddPoint, transform.position, AnimAddPoint.transform.rotation) as GameObject;
				instance.transform.parent = map.transform;

				Destroy(instance, 2.0f);
			}
			if(this.tag == "BonusEnd")
			{
				Global.level = true;
			}
		}
	}
	void OnTriggerExit(Collider cub)
	{
		Global.AnimScore = false;
	}
	void Main ()
	{
		
	}
}
