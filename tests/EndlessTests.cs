/*
 * Plays the endless mode through the example's commands and checks the rooms, goals, cube
 * position, score and Global fields from what show prints. Start supplies Play, Send and the
 * readers X, Line and Field; in these tests element 0 of a result holds what was printed before
 * the first show, and each later element follows one show.
 */
using System.Linq;
using Xunit;
using static Start;

public class EndlessTests {
	/// <summary>
	/// TutoSave 1 sends play straight to the game-mode menu instead of the tutorial.
	/// </summary>
	static readonly string[] toInfinity = { "pref TutoSave 1", "click bouton_play", "click Infinity_01" };

	static string[] Goals (string shown)
	{
		// The printed lines of goals, each beginning with a name such as "Goal7".
		return shown.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("Goal")).ToArray();
	}

	[Fact]
	public void TenRoomsAreSpawnedAndTheirGoalsWinABatch ()
	{
		using Start game = new Start();
		// After 2.7 s one goal is shown, and the cube stands level in x with the Target of that
		// goal's room.
		string shown = game.Send(toInfinity.Concat(new[] { "wait 2.7", "show" }).ToArray())[1];
		string first = Goals(shown).Single().Split(' ')[0];
		Assert.Equal(X(shown, "Target" + first.Substring(4)), X(shown, "Cub0(Clone)"));
		shown = game.Send("wait 0.3", "show")[1];
		Assert.Equal(2, Goals(shown).Length);
		shown = game.Send("enter " + first, "show")[1];
		Assert.Contains(" score=1 PointCadeau=1", shown);
		// A reached goal stays in the scene with its renderer off, and the cube moves on to the
		// next room's Target.
		Assert.EndsWith(" hidden", Line(shown, first));
		Assert.Equal(X(shown, "Target" + Goals(shown)[1].Substring(4).Split(' ')[0]), X(shown, "Cub0(Clone)"));
		string goal = first;
		// Nine more goals after the first make ten, which ends the batch: cube and goals are gone,
		// RatioLevel has risen from 1.8 to 1.95 and Win plays its animation.
		for (int i = 1; i < 10; i++) {
			shown = game.Send("wait 3", "show")[1];
			goal = Goals(shown).First(g => !g.EndsWith(" hidden")).Split(' ')[0];
			game.Send("enter " + goal);
		}
		shown = game.Send("show")[1];
		Assert.Contains(" score=10 PointCadeau=10", shown);
		Assert.Equal(1.95, Field(shown, "RatioLevel"), 3);
		Assert.DoesNotContain("Cub0(Clone)", shown);
		Assert.DoesNotContain(goal + " ", shown);
		Assert.DoesNotContain(first + " ", shown);
		Assert.Contains("Win (0, 5, 0) win", shown);
		// Sending End to Win clears the animation, and the cube comes back at the last room's
		// Target.
		shown = game.Send("send Win End", "wait 0.1", "show")[1];
		Assert.Contains("Win (0, 5, 0)\n", shown);
		Assert.Equal(X(shown, "Target" + Goals(shown)[^1].Substring(4).Split(' ')[0]), X(shown, "Cub0(Clone)"));
	}

	[Fact]
	public void TheWallEndsTheRun ()
	{
		string shown = Play(toInfinity.Concat(new[] { "wait 0.1", "enter Wall", "show" }).ToArray())[1];
		Assert.DoesNotContain("Cub0(Clone)", shown);
		Assert.Contains(" PlayAd=1", shown);
		Assert.Contains("Wall (-15, 1, 0) gameover", shown);
		Assert.Contains(" Cadeau=False", shown);
		Assert.DoesNotContain("Cadeau (", shown);
	}

	[Fact]
	public void AfterTheRunLifeGoesOnForAThousandPointsAndReplayStartsAgain ()
	{
		using Start game = new Start();
		game.Send("pref TutoSave 1", "click bouton_play", "click Levels_01", "click boxBonus", "wait 0.1");
		// 600 pickups in a level earn the points that the extra life spends.
		game.Send(Enumerable.Repeat("enter Point", 600).ToArray());
		string shown = game.Send("click Retour", "click Infinity_01", "wait 3", "show")[1];
		float points = Field(shown, "point");
		string[] after = game.Send("enter " + Goals(shown)[0].Split(' ')[0], "enter Wall", "click Share", "click Life", "show",
			"click Life", "show", "wait 3", "show");
		Assert.Contains("&caption=Check+out+My+New+Score%3A+1&", after[0]);
		Assert.Contains("loaded infinity", after[0]);
		// A life costs 1000 points; score is kept while the gift points reset.
		Assert.Equal(points - 1000, Field(after[1], "point"));
		Assert.Contains(" score=1 PointCadeau=0", after[1]);
		// A second Life in the same run loads nothing.
		Assert.DoesNotContain("loaded", after[2]);
		after = game.Send("enter " + Goals(after[3])[0].Split(' ')[0], "enter Wall", "click Replay", "show");
		Assert.Contains("loaded infinity", after[0]);
		Assert.Contains(" Cadeau=False", after[1]);
		Assert.Contains(" score=0 PointCadeau=0", after[1]);
		// Replay starts over at score 0 and RatioLevel 1.8.
		Assert.Equal(1.8, Field(after[1], "RatioLevel"), 3);
	}
}
