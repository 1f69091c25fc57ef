/*
 * Drives the game scripts in this process: each test builds objects, sets Global statics, advances
 * a frame with Engine.Step and checks the statics or objects left behind. The constructor clears
 * every object before each test, but Global values carry over between tests, so each test sets the
 * Global fields its script reads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Rules that the start can't reach in a short run, driven through the engine stand-in in this process.
public class RuleTests {
	public RuleTests ()
	{
		// The objects are copied to a list first, so destroying them doesn't change the collection
		// being enumerated.
		foreach (GameObject o in Engine.objects.ToList()) Object.Destroy(o);
	}

	[Fact]
	public void SpawnRoomsDrawsTenDistinctRoomsAtItsFirstFrame ()
	{
		GameObject spawner = new GameObject("SpawnRooms");
		SpawnRooms rooms = spawner.AddComponent<SpawnRooms>();
		// The test accepts only ids 1 to 60 and offers 61 copies of one prefab.
		rooms.rooms = Enumerable.Repeat(Engine.Prefab(new GameObject("Room")), 61).ToArray();
		rooms.map = spawner;
		Global.RatioLevel = 1.8f;
		Engine.Step(null);
		int[] ids = Enumerable.Range(0, SpawnRooms.roomsId.length).Select(i => (int)SpawnRooms.roomsId[i]).ToArray();
		Assert.Equal(10, ids.Distinct().Count(id => id >= 1 && id <= 60));
		Assert.Equal(10, ids.Length);
		Assert.NotNull(GameObject.Find("Room(Clone)"));
	}

	[Fact]
	public void AGiftIsAlwaysGivenFromScore100AndNeverAtScore0 ()
	{
		GameObject wall = new GameObject("Wall");
		RestartInfinity restart = wall.AddComponent<RestartInfinity>();
		restart.AnimGameOver = wall.AddComponent<Animator>();
		restart.BoutonCadeau = new GameObject("Cadeau");
		Global.Cadeau = false;
		foreach (int score in new[] { 0, 100 }) {
			Global.score = score;
			for (int i = 0; i < 20; i++) {
				GameObject cub = new GameObject("Cub");
				cub.tag = "Cubs";
				// Twenty triggers at each score show the gift is never given at 0 and always given
				// at 100.
				wall.SendMessage("OnTriggerEnter", cub.AddComponent<Collider>());
				Assert.Equal(score == 100, Global.Cadeau);
			}
		}
		Engine.Step(null);
		Assert.True(restart.BoutonCadeau.active);
	}

	[Fact]
	public void EachHundredSetsTheRatioAndTheGiftSize ()
	{
		new GameObject("Map").AddComponent<MoveMapInfinity>();
		Global.score = 300;
		Engine.Step(null);
		Assert.Equal(2.1f, Global.RatioLevel);
		Assert.Equal(400, Global.PointCadeau);
		Global.score = 1234;
		Engine.Step(null);
		Assert.Equal(8000, Global.PointCadeau);
	}

	[Fact]
	public void TheFixedScoreMoverRaisesTheRatioOnceWhileTheScoreStaysAt100 ()
	{
		new GameObject("Map").AddComponent<MoveMapFixedScore>();
		Global.RatioLevel = 1.8f;
		Global.score = 100;
		for (int i = 0; i < 3; i++) Engine.Step(null);
		// Three frames at score 100 must raise 1.8 by 0.15 only once, to 1.95; the check rounds to
		// 3 decimals because float values drift.
		Assert.Equal(1.95, Global.RatioLevel, 3);
	}
}
