/*
 * Runs level 1 through the example's commands and checks the cube, the map's scrolling, walls,
 * pickups, the end gift and the wall's colour from positions, flags and colours that show prints.
 * Each test saves the tutorial as done first, so play leads on to the level boxes.
 */
using System;
using System.Linq;
using Xunit;
using static Start;

public class LevelTests {
	static readonly string[] toLevel1 = { "pref TutoSave 1", "click bouton_play", "click Levels_01", "click boxColor1" };

	[Fact]
	public void TheSavedSkinSpawnsUnderTheMapAndFollowsThePointer ()
	{
		// Pointer x 600 lands at world x (600 - 400) / 40 = 5; after release the cube moves with
		// the map, 8 units in a second, to -3.
		string[] shown = Play(new[] { "pref SkinSelectSave 1" }.Concat(toLevel1).Concat(new[] { "hold 600 240 1", "show", "wait 1", "show" }).ToArray());
		Assert.Contains("Cub1(Clone) (5, 1, 3)", shown[1]);
		Assert.Contains("Cub1(Clone) (-3, 1, 3)", shown[2]);
	}

	[Fact]
	public void TheMapScrollsFasterInTheSpeedZone ()
	{
		string[] shown = Play(toLevel1.Concat(new[] { "wait 1", "show", "wait 1", "show", "enter Speed", "wait 1", "show", "wait 1", "show",
			"leave Speed", "wait 1", "show", "wait 1", "show" }).ToArray());
		// The map moves 8 units a second, 12 inside the speed zone and 8 again after leaving it,
		// compared to one decimal place.
		Assert.Equal(-8, X(shown[2], "Map") - X(shown[1], "Map"), 1);
		Assert.Equal(-12, X(shown[4], "Map") - X(shown[3], "Map"), 1);
		Assert.Equal(-8, X(shown[6], "Map") - X(shown[5], "Map"), 1);
	}

	[Fact]
	public void AWallSendsTheCubeBackAndTheRestartZoneResetsTheMap ()
	{
		string[] shown = Play(toLevel1.Concat(new[] { "wait 1", "enter Point", "show", "enter Wall", "show", "enter Restart", "show" }).ToArray());
		Assert.Contains("SonBonus plays", shown[0]);
		Assert.EndsWith(" hidden", Line(shown[1], "Point"));
		Assert.Equal(X(shown[2], "Spawn"), X(shown[2], "Cub0(Clone)"));
		Assert.Contains(" PlayAd=1", shown[3]);
		// Restart puts the map back at x = 0 and shows the Point again.
		Assert.Equal(0, X(shown[3], "Map"), 0);
		Assert.Equal(X(shown[3], "Spawn"), X(shown[3], "Cub0(Clone)"));
		Assert.DoesNotContain(" hidden", Line(shown[3], "Point"));
	}

	[Fact]
	public void APickupGivesOneToFivePoints ()
	{
		string[] shown = Play(toLevel1.Concat(Enumerable.Repeat(new[] { "enter Point", "show" }, 200).SelectMany(c => c)).ToArray());
		// The point total after each pickup, with 0 in front, so that neighbouring differences
		// give each pickup's gain.
		int[] points = shown.Skip(1).Select(s => (int)Field(s, "point")).Prepend(0).ToArray();
		int[] gains = points.Skip(1).Zip(points, (after, before) => after - before).ToArray();
		Assert.All(gains, gain => Assert.InRange(gain, 1, 5));
		Assert.Contains(5, gains);
	}

	[Fact]
	public void TheEndGivesTheGiftAndTheSceneGoesTwoSecondsLater ()
	{
		// The scene is still there 1.9 s after the end and gone by 2.1 s; clicking the gift adds
		// its 10 points.
		string[] shown = Play(toLevel1.Concat(new[] { "enter End", "wait 1.9", "show", "wait 0.2", "show", "click Cadeau", "show",
			"send Cadeau StopAnim", "show" }).ToArray());
		Assert.Contains(" level=True", shown[1]);
		Assert.Contains(" Cadeau=True", shown[1]);
		Assert.Contains(" PointCadeau=10 ", shown[1]);
		Assert.Contains("Map (", shown[1]);
		Assert.DoesNotContain("Map (", shown[2]);
		Assert.DoesNotContain("Cub0(Clone)", shown[2]);
		Assert.Contains(" Cadeau=False", shown[3]);
		Assert.Contains(" point=10 ", shown[3]);
		Assert.Contains("Cadeau (0, 5, 0) cadeau", shown[3]);
		Assert.Contains("Cadeau (0, 5, 0)\n", shown[4]);
	}

	[Fact]
	public void TheWallColourCyclesAndTheBonusesFollowIt ()
	{
		string[] shown = Play(toLevel1.Concat(new[] { "wait 1", "show", "wait 1", "show" }).ToArray());
		Assert.NotEqual(Colour(shown[1], "Wall"), Colour(shown[2], "Wall"));
		foreach (string s in shown.Skip(1)) {
			int[] wall = Colour(s, "Wall"), bonus = Colour(s, "Point");
			// Each bonus channel is about 8/7 of the wall's: a wall value of 70 allows 78 to 82.
			for (int i = 0; i < 3; i++) Assert.InRange(bonus[i], wall[i] * 8 / 7 - 2, wall[i] * 8 / 7 + 2);
		}
	}
	static int[] Colour (string shown, string name)
	{
		// The six hex digits after '#', as Program prints them, split into red, green and blue.
		string hex = Line(shown, name).Split('#')[1];
		return new[] { 0, 2, 4 }.Select(i => Convert.ToInt32(hex.Substring(i, 2), 16)).ToArray();
	}
}
