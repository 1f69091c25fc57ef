using UnityEngine;
public class SpawnCubs : MonoBehaviour {
	public GameObject map;
	private GameObject cub1;
	public GameObject[] cubs;



	public SpawnCubs ()
	{
		cubs = new GameObject[]{cub1};
	}
	// Use this for initialization
	void Start () {

		map = GameObject.Find("Map");
		// This spawns the selected skin once at the start. The skin index must be inside the cubs
		// array.
		GameObject instance = Instantiate(cubs[PlayerPrefs.GetInt("SkinSelectSave")], transform.position, transform.rotation) as GameObject;
		instance.transform.SetParent(map.transform);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Main ()
	{
		
	}
}
