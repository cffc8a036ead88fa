/*
 * Checks the scenes between the menu and a race: outfits and seats, the loading screens, the bike
 * carousel and the level map. Each test opens its scene in a new Session and reads the printed
 * lines, the show output and the static fields the scripts leave set.
 */
using UnityEngine;
using Xunit;

public class CharacterSelectionTests
{
	[Fact]
	public void OutfitsStepAndTheScreenGoesOnOrBack()
	{
		Session selection = new Session("Character selection");
		// From outfit 0, next, next, previous leaves the boy at 1, the same as the girl's single
		// next.
		string screen = selection.Run("tap nextboychar", "tap nextboychar", "tap previousboychar", "tap nextgirlchar", "show");
		Assert.Contains("boy: texture boy outfit 1", screen);
		Assert.Contains("girl: texture girl outfit 1", screen);
		Assert.Contains("scene: loadingscreen_cycleselection", selection.Run("tap playtolevelselection"));
		Assert.Contains("scene: Menu", new Session("Character selection").Run("key Escape"));
	}

	[Fact]
	public void OutfitsWrapBothWays()
	{
		Session selection = new Session("Character selection");
		string screen = selection.Run("tap previousboychar", "tap previousgirlchar", "show");
		// Back from outfit 0 wraps to 10, and forward from 10 wraps to 0, so there are eleven
		// outfits.
		Assert.Contains("boy: texture boy outfit 10", screen);
		Assert.Contains("girl: texture girl outfit 10", screen);
		screen = selection.Run("tap nextboychar", "tap nextgirlchar", "show");
		Assert.Contains("boy: texture boy outfit 0", screen);
		Assert.Contains("girl: texture girl outfit 0", screen);
	}

	[Theory]
	[InlineData("nextselectseat_boy")]
	[InlineData("previousselectseat_boy")]
	[InlineData("nextselectseat_girl")]
	[InlineData("previousselectseat_girl")]
	public void SeatArrowsSwapWhoSitsInFront(string arrow)
	{
		Session selection = new Session("Character selection");
		Assert.Contains("girl's seat: sprite front seat\nboy's seat: sprite back seat", selection.Run("show"));
		// Each arrow swaps the seats, so a second tap of the same arrow restores the starting
		// order.
		Assert.Contains("girl's seat: sprite back seat\nboy's seat: sprite front seat", selection.Run("tap " + arrow, "show"));
		Assert.Contains("girl's seat: sprite front seat\nboy's seat: sprite back seat", selection.Run("tap " + arrow, "show"));
	}
}

public class LoadingScreenTests
{
	[Fact]
	public void LoadingScreensGoOnByThemselves()
	{
		// Opened holds only what the constructor's six frames printed, so these screens move on
		// with no command.
		Assert.Contains("scene: Cycleselection", new Session("loadingscreen_cycleselection").Opened);
		Assert.Contains("scene: Character selection", new Session("loadingscreen_characterselection").Opened);
	}

	[Theory]
	[InlineData(0, "level1")]
	[InlineData(1, "level2")]
	[InlineData(2, "level3")]
	public void LoadingOpensTheLevelOfItsNumber(int number, string level)
	{
		Loading.levelNumber = number;
		// levelNumber counts from 0, so 0 opens level1.
		Assert.Contains("scene: Loading\nscene: " + level + "\n", new Session("Loading").Opened);
	}
}

public class BikeSelectionTests
{
	[Fact]
	public void SwipesPickTheBikeThatEasesToTheMiddle()
	{
		Session bikes = new Session("Cycleselection");
		// Two swipes from x 900 to 300 raise the choice to 2, and one from 300 to 900 lowers it to
		// 1. After 2 seconds (120 frames), bike 1 sits at x 0 and bike 0 sits ten units to its
		// left.
		string screen = bikes.Run("swipe 900 400 300 400", "swipe 900 400 300 400", "swipe 300 400 900 400", "wait 2", "show");
		Assert.Equal(1, touchingswiping.counter);
		Assert.Contains("bike 1: model bike 1 at x 0.0", screen);
		Assert.Contains("bike 0: model bike 0 at x -10.0", screen);
		Assert.Contains("scene: Levelselection", bikes.Run("tap gotolevelselectoion"));
		Assert.Contains("scene: Character selection", new Session("Cycleselection").Run("key Escape"));
	}

	[Fact]
	public void TheChoiceStaysWithinTheFiveBikes()
	{
		Session bikes = new Session("Cycleselection");
		// A right swipe at 0 stays at 0, and six left swipes stop at 4.
		bikes.Run("swipe 300 400 900 400");
		Assert.Equal(0, touchingswiping.counter);
		for (int swipe = 0; swipe < 6; swipe++)
			bikes.Run("swipe 900 400 300 400");
		Assert.Equal(4, touchingswiping.counter);
	}

	[Fact]
	public void ASwipeReleasedNearTheBottomIsIgnored()
	{
		Session bikes = new Session("Cycleselection");
		// y counts from the bottom: a release at 159 is ignored and one at 160 counts.
		bikes.Run("swipe 900 400 300 159");
		Assert.Equal(0, touchingswiping.counter);
		bikes.Run("swipe 900 400 300 160");
		Assert.Equal(1, touchingswiping.counter);
	}
}

public class LevelMapTests
{
	[Fact]
	public void LevelOneOpensAndLockedLevelsShowThePadlock()
	{
		Session map = new Session("Levelselection");
		// Split gives one more piece than there are matches, so this counts seven drawn padlocks.
		Assert.Equal(7, map.Run("show").Split("drawn: padlock").Length - 1);
		// y 600 from the bottom is 120 from the top in GUI terms (720 - 600).
		Assert.Contains("scene: Loading\nscene: level1\n", map.Run("touch 290 600"));
		Assert.Contains("scene: Cycleselection", new Session("Levelselection").Run("key Escape"));
	}

	[Theory]
	[InlineData(1, "100 200")]
	[InlineData(2, "430 470")]
	public void ALevelOpensOnlyOnceUnlocked(int level, string point)
	{
		Session map = new Session("Cycleselection");
		// With one below the level saved, the point opens nothing; after the value is raised, the
		// map is reopened and the same point loads the level.
		PlayerPrefs.SetInt("levelunlockednumber", level - 1);
		Assert.DoesNotContain("scene: Loading", map.Run("tap gotolevelselectoion", "touch " + point));
		PlayerPrefs.SetInt("levelunlockednumber", level);
		Assert.Contains("scene: Loading", map.Run("key Escape", "tap gotolevelselectoion", "touch " + point));
		Assert.Equal(level, Loading.levelNumber);
	}
}
