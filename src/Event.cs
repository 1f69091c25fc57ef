using UnityEngine;

public class Event : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// Called at the end of an animation. It lets SpawnRooms rebuild the next batch of rooms.
	/// </summary>
	public void End ()
	{
		SpawnRooms.delayEvent = 1;
	}
	void Main ()
	{
		
	}
}
