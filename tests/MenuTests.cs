/*
 * Drives the menu through the example's commands and checks Global's flags, Menu_bg's position and
 * which panels and buttons are shown. TutoSave decides whether play opens the tutorial or the
 * game-mode menu. A show's output begins with the loaded level's name, so StartsWith tells which
 * scene is up.
 */
using Xunit;
using static Start;

public class MenuTests {
	[Fact]
	public void PlayOpensTheTutorialUntilItIsSaved ()
	{
		string[] shown = Play("click bouton_play", "show", "pref TutoSave 1", "click Retour", "click bouton_play", "show");
		Assert.StartsWith("Tuto", shown[1]);
		Assert.Contains(" play=True level=False gameMode=True", shown[1]);
		// Play moves Menu_bg from y 7 down to -10, and it is still in the scene after the tutorial
		// loads.
		Assert.Contains("Menu_bg (0, -10, 0)", shown[1]);
		Assert.StartsWith("Tuto", shown[2]);
		Assert.Contains(" play=False level=False gameMode=True", shown[2]);
	}

	[Fact]
	public void TutorialLoadsOnlyWhileNoPanelIsOpen ()
	{
		// An open panel blocks the tutorial button; once the panel is closed the tutorial loads.
		string[] shown = Play("click bouton_store", "click bouton_tutorial", "show", "click RetourStore", "click bouton_tutorial", "show");
		Assert.StartsWith("menu", shown[1]);
		Assert.StartsWith("Tuto", shown[2]);
		Assert.Contains(" play=True level=False gameMode=True", shown[2]);
	}

	[Fact]
	public void SoundButtonsSwapPlaces ()
	{
		string[] shown = Play("click bouton_son", "show", "click bouton_son_off", "show");
		Assert.Contains(" sound=False", shown[1]);
		Assert.DoesNotContain("bouton_son (", shown[1]);
		// The sound buttons take turns: the off button, built at (-1, 4, 0), comes into view at y
		// 3, and the on button returns to (-3, 4, 0).
		Assert.Contains("bouton_son_off (-1, 3, 0)", shown[1]);
		Assert.Contains(" sound=True", shown[2]);
		Assert.Contains("bouton_son (-3, 4, 0)", shown[2]);
		Assert.DoesNotContain("bouton_son_off (", shown[2]);
	}

	[Fact]
	public void PanelsOpenOneAtATimeAndClose ()
	{
		string[] shown = Play("click bouton_info", "click bouton_skin", "click bouton_store", "show",
			"click RetourInfo", "click bouton_skin", "click bouton_store", "show", "click RetourSkin", "click bouton_store", "show",
			"click RetourStore", "show");
		Assert.Contains(" skin=False info=True store=False", shown[1]);
		// Only the first panel opens; the info bool on a panel's Animator marks it open.
		Assert.Contains("Menu_Info (20, 7, 0) info\n", shown[1]);
		Assert.Contains("Menu_Skin (20, 7, 0)\n", shown[1]);
		Assert.Contains(" skin=True info=False store=False", shown[2]);
		Assert.Contains("Menu_Info (20, 7, 0)\n", shown[2]);
		Assert.Contains("Menu_Skin (20, 7, 0) info\n", shown[2]);
		Assert.Contains(" skin=False info=False store=True", shown[3]);
		Assert.Contains("Menu_Store (20, 7, 0) info\n", shown[3]);
		Assert.Contains(" skin=False info=False store=False", shown[4]);
		Assert.Contains("Menu_Store (20, 7, 0)\n", shown[4]);
	}

	[Fact]
	public void FacebookOpensThePage ()
	{
		Assert.Contains("open http://www.facebook.com/example.page/\n", Play("click bouton_facebook")[0]);
	}

	[Fact]
	public void GameModeButtonsWorkOnlyInTheGameModeMenu ()
	{
		// Before play the game-mode buttons change nothing; after it, Levels_01 keeps the menu in
		// place and Infinity_01 loads the endless scene with its start values.
		string[] shown = Play("click Infinity_01", "click Levels_01", "show", "click bouton_play", "click Levels_01", "show",
			"click Infinity_01", "show");
		Assert.StartsWith("menu", shown[1]);
		Assert.Contains(" play=False level=False", shown[1]);
		Assert.Contains(" play=True level=True", shown[2]);
		Assert.Contains("Menu_bg (0, 7, 0)", shown[2]);
		Assert.StartsWith("infinity", shown[3]);
		Assert.Contains(" play=True level=False gameMode=True", shown[3]);
		Assert.Contains(" Cadeau=False", shown[3]);
		Assert.Contains(" score=0 PointCadeau=0 GamePosition=1", shown[3]);
		Assert.Contains(" RatioLevel=1.8", shown[3]);
		Assert.Contains("Menu_bg (0, -10, 0)", shown[3]);
	}

	[Fact]
	public void GameModeMenuClosesOnlyWithNoPanelAndNoPlay ()
	{
		// The game-mode background closes that menu only with no panel open and before a mode is
		// chosen.
		string[] shown = Play("pref TutoSave 1", "click bouton_play", "click bouton_info", "click Game_Mode_bg", "show",
			"click RetourInfo", "click Game_Mode_bg", "show", "click bouton_play", "click Levels_01", "click Game_Mode_bg", "show");
		Assert.Contains(" gameMode=True", shown[1]);
		Assert.Contains(" gameMode=False", shown[2]);
		Assert.Contains(" gameMode=True", shown[3]);
	}

	[Fact]
	public void BackGoesOneStepByGamePosition ()
	{
		// Retour goes back one step each time, from the tutorial, the endless scene and a level.
		string[] shown = Play("click bouton_play", "click Retour", "show", "pref TutoSave 1", "click bouton_play",
			"click Infinity_01", "click Retour", "wait 0.1", "show", "click Levels_01", "click boxColor1", "click Retour", "show");
		Assert.Contains(" play=False level=False gameMode=False", shown[1]);
		Assert.Contains("Menu_bg (0, 7, 0)", shown[1]);
		Assert.Contains(" play=False level=False gameMode=True", shown[2]);
		Assert.Contains("Menu_bg (0, 7, 0)", shown[2]);
		Assert.DoesNotContain("Map (", shown[2]);
		Assert.Contains(" level=True", shown[3]);
		Assert.Contains(" GamePosition=1", shown[3]);
		Assert.Contains("Menu_bg (0, -10, 0)", shown[3]);
	}

	[Fact]
	public void LevelsUnlockUpToTheSavedLevelAndOne ()
	{
		// With LevelSave 1, Block1 and Block2 are gone and only Block3 is left.
		string shown = Play("pref LevelSave 1", "wait 0.1", "show")[1];
		Assert.DoesNotContain("Block1 (", shown);
		Assert.DoesNotContain("Block2 (", shown);
		Assert.Contains("Block3 (", shown);
	}

	[Fact]
	public void ATapOnTheShownLevelLoadsIt ()
	{
		// An 80-pixel drag on boxColor1 loads nothing, nor does a tap on boxColor2; the last
		// click, pressed at 80 and released at 100, loads level 1.
		string[] shown = Play("pref TutoSave 1", "click bouton_play", "click Levels_01", "click boxColor1 80", "click boxColor2",
			"show", "click boxColor1 20", "show");
		Assert.StartsWith("menu", shown[1]);
		Assert.Contains("boxColor1 (-5, 7, 10)", shown[1]);
		Assert.Contains("boxColor2 (0, 7, 10)", shown[1]);
		Assert.StartsWith("level 1", shown[2]);
		Assert.Contains(" level=False", shown[2]);
		Assert.Contains(" GamePosition=2", shown[2]);
		Assert.Contains("Menu_bg (0, -10, 0)", shown[2]);
	}

	[Fact]
	public void CodePanelBackShowsTheStore ()
	{
		// RetourCode hides its code panel and shows the store's cubes.
		string shown = Play("click RetourCode", "show")[1];
		Assert.DoesNotContain("CodeSupport (", shown);
		Assert.Contains("StoreCubs (20, 7, 0)", shown);
	}

	[Fact]
	public void TheBonusBoxLoadsItsLevelAndTheMenuIsKept ()
	{
		// The bonus box loads "level bonus" with the menu kept in the scene, moved down, and no
		// Tuto object left.
		string shown = Play("click bouton_play", "pref TutoSave 1", "click Retour", "click bouton_play", "click Levels_01",
			"click boxBonus", "show")[1];
		Assert.StartsWith("level bonus", shown);
		Assert.Contains(" GamePosition=1", shown);
		Assert.Contains("Menu_bg (0, -10, 0)", shown);
		Assert.Contains("boxColor3 (", shown);
		Assert.DoesNotContain("Tuto (", shown);
		Assert.Contains("Map (", shown);
	}
}
