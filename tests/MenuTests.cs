/*
 * Drives the Menu, Help and Achivement scenes through typed commands and checks what they print:
 * scene loads, the opened address, the quit popup and the achievement texts. Each Session's Game
 * clears PlayerPrefs, so saved values are set only after the Session is made.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuResetsTheSeatsAndItsButtonsOpenTheirScreens()
	{
		// Set opposite to the values asserted below, so the check shows that opening Menu wrote
		// both fields.
		Characterselection.counterforgirl_select_seat = 1;
		Characterselection.counterforboys_select_seat = 0;
		Session menu = new Session();
		Assert.Equal((0, 1), (Characterselection.counterforgirl_select_seat, Characterselection.counterforboys_select_seat));
		Assert.Contains("open https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID", menu.Run("tap moregames"));
		Assert.Contains("scene: Character selection", menu.Run("tap GotoGame"));
		Assert.Contains("scene: Help", new Session().Run("tap help"));
		Assert.Contains("scene: Achivement", new Session().Run("tap Achivements"));
	}

	[Fact]
	public void EscapeTogglesTheQuitPopupAndYesQuits()
	{
		Session menu = new Session();
		Assert.DoesNotContain("Quitpopup", menu.Run("show"));
		// key presses Escape for one frame and then plays five more, so the popup has had time to
		// appear before show.
		Assert.Contains("Quitpopup", menu.Run("key Escape", "show"));
		Assert.DoesNotContain("Quitpopup", menu.Run("key Escape", "show"));
		Assert.DoesNotContain("Quitpopup", menu.Run("key Escape", "tap NoClicked", "show"));
		menu.Run("tap YesClicked");
		// Running is false only once quitRequested is set, as Application.Quit does.
		Assert.False(menu.Game.Running);
	}

	[Fact]
	public void BackToMenuFromHelpAndAchievements()
	{
		Assert.Contains("scene: Menu", new Session("Help").Run("tap backtomenu"));
		Assert.Contains("scene: Menu", new Session("Achivement").Run("tap backtomenu"));
	}
}

public class AchievementTests
{
	[Fact]
	public void EachPlayedLevelShowsItsPlacingAndCoins()
	{
		Session menu = new Session();
		// Level 2 is left unsaved, so no row of it appears on the screen.
		PlayerPrefs.SetInt("position_level1", 2);
		PlayerPrefs.SetInt("coingained_level1", 3);
		PlayerPrefs.SetInt("position_level3", 4);
		PlayerPrefs.SetInt("coingained_level3", 1);
		string screen = menu.Run("tap Achivements", "show");
		Assert.Contains("level 1: text \"1\"", screen);
		Assert.Contains("placing 1: text \"2\"", screen);
		Assert.Contains("coins 1: text \"3\"", screen);
		Assert.Contains("placing 3: text \"4\"", screen);
		Assert.Contains("coins 3: text \"1\"", screen);
		Assert.DoesNotContain(" 2:", screen);
	}

	[Theory]
	[InlineData(2, "Winner")]
	[InlineData(1, "Loser")]
	public void LevelTwoShowsItsResult(int saved, string result)
	{
		Session menu = new Session();
		PlayerPrefs.SetInt("position_level2", saved);
		PlayerPrefs.SetInt("coingained_level2", 5);
		string screen = menu.Run("tap Achivements", "show");
		Assert.Contains("placing 2: text \"" + result + "\"", screen);
		Assert.Contains("coins 2: text \"5\"", screen);
	}

	[Fact]
	public void UnplayedLevelsStayHidden()
	{
		// A fresh run has no saved prefs, so every level row stays hidden.
		string screen = new Session("Achivement").Run("show");
		Assert.DoesNotContain("level", screen);
		Assert.DoesNotContain("placing", screen);
		Assert.DoesNotContain("coins", screen);
	}
}
