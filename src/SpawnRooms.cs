/*
 * Builds a random order of 10 distinct room indices from 1 to 60 in the shared roomsId, then
 * spawns those rooms one at a time under Map, each turned 0 or 180 degrees. The first room asks
 * SpawnCubs2 for a cub. When TeleportTarget.nbTarget reaches 10 the win animation plays. Once
 * delayEvent is 1, the order is rebuilt, a new cub is requested and the counters return to 0.
 */
using UnityEngine;

public class SpawnRooms : MonoBehaviour {
	private GameObject room1;
	public Animator AnimWin;
	public GameObject[] rooms;
	public static UnityScript.Lang.Array roomsId = new UnityScript.Lang.Array();
	private int nbRoom;
	public GameObject map;
	private float delay;
	public static int delayEvent;
	private float timeCurrent;
	private int[] rot;
	private int nb;

	public SpawnRooms ()
	{
		rooms = new GameObject[]{room1};
		rot = new int[] {0, 180};
		nb = 60;
	}
	// Use this for initialization
	void Start () {
		int i, a;
		nbRoom = 0;
		
		if(roomsId.length >= 0)
		{
			roomsId.length = 0;
			a = 0;
			
			for (i = 0; i < nb; i++)
			{
				a = a + 1;
				roomsId.Add(a);
			}
			
			// Fisher–Yates shuffle; Range's exclusive upper bound makes y run from 0 to x.
			for (var x = roomsId.length - 1; x >= 1; x--) 
			{
				var y = Random.Range(0,x + 1);
				
				var z = roomsId[x];
				roomsId[x] = roomsId[y];
				roomsId[y] = z;
			}
			// Keeps the first 10 of the 60 shuffled ids.
			roomsId.length = roomsId.length - (nb - 10);
		}


	}
	
	// Update is called once per frame
	void Update () {
		if(TeleportTarget.nbTarget == 10)
		{
			AnimWin.SetBool ("win", true);

			if(delayEvent == 1 && roomsId.length >= 0)
			{
				int i, a;
				nbRoom = 0;
				
				
				roomsId.length = 0;
				a = 0;
				
				for (i = 0; i < nb; i++)
				{
					a = a + 1;
					roomsId.Add(a);
				}
				
				for (var x = roomsId.length - 1; x >= 1; x--) 
				{
					var y = Random.Range(0,x + 1);
					
					var z = roomsId[x];
					roomsId[x] = roomsId[y];
					roomsId[y] = z;
				}
				roomsId.length = roomsId.length - (nb - 10);
				
				SpawnCubs2.spawncub = true;
				AnimWin.SetBool ("win", false);
				delayEvent = 0;
				TeleportTarget.nbTarget = 0;
			}
		}

		if(nbRoom < 10)
		{
			if(timeCurrent + delay < Time.fixedTime)
			{
				GameObject roominstance = Instantiate(rooms[(int)roomsId[nbRoom]],transform.position,
				                                      Quaternion.Euler(0, rot[Random.Range(0,2)], 0)) as GameObject;
				roominstance.transform.SetParent(map.transform);
				// Lifetime and spacing shrink as the ratio grows; at 1.8 a room lives about 10.6 s
				// and the next spawns about 2.8 s later.
				Destroy(roominstance, 19/Global.RatioLevel);
				if (nbRoom == 0) SpawnCubs2.spawncub = true;
				nbRoom++;
				delay = 5/Global.RatioLevel;
				timeCurrent = Time.fixedTime;
			}
		}
	}
	void Main ()
	{
		
	}
}
