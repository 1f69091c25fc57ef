/*
 * In any frame where the static spawncub flag is set, spawns the cub prefab at index
 * SkinSelectSave at the object named "Target" plus the first entry of SpawnRooms.roomsId, parents
 * it under Map and clears the flag, so each request makes one cub.
 */
using UnityEngine;

public class SpawnCubs2 : MonoBehaviour {
	public GameObject map;
	private Transform target;
	private GameObject cub1;
	public GameObject[] cubs;

	public static bool spawncub;

	private float timeCurrent;

	public SpawnCubs2 ()
	{
		cubs = new GameObject[]{cub1};
	}
	// Use this for initialization
	void Start () {

		map = GameObject.Find("Map");
	}
	
	// Update is called once per frame
	void Update () {
	if(spawncub == true)
		{
		target = GameObject.Find ("Target" + SpawnRooms.roomsId[0]).GetComponent<Transform>();

		GameObject instance = Instantiate(cubs[PlayerPrefs.GetInt("SkinSelectSave")], target.transform.position, target.transform.rotation) as GameObject;
			instance.transform.SetParent(map.transform);
			spawncub = false;
		}
	}
	void Main ()
	{
		
	}
}
