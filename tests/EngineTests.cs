using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EngineTests {
	[Fact]
	public void SpawnRoomsDrawsTenDistinctRoomsAtItsFirstFrame ()
	{
		GameObject spawner = new GameObject("SpawnRooms");
		SpawnRooms rooms = spawner.AddComponent<SpawnRooms>();
		rooms.rooms = Enumerable.Repeat(Engine.Prefab(new GameObject("Room")), 61).ToArray();
		rooms.map = spawner;
		Global.RatioLevel = 1.8f;
		Engine.Step(null);
		int[] ids = Enumerable.Range(0, SpawnRooms.roomsId.length).Select(i => (int)SpawnRooms.roomsId[i]).ToArray();
		Assert.Equal(10, ids.Distinct().Count(id => id >= 1 && id <= 60));
		Assert.Equal(10, ids.Length);
		Assert.NotNull(GameObject.Find("Room(Clone)"));
	}
}
