/*
 * Each test plays a level for 30 seconds (1800 frames), taps restartGame and breakpress, and waits
 * 80 seconds until the race is lost. It then opens the achievements screen and checks that the
 * loss left the placing shown there.
 */
using Xunit;

public class BestResultTests
{
	[Fact]
	public void AWorseFinishKeepsTheSavedBest()
	{
		// As in a new run, where the achievements screen has not opened yet.
		Achivement.position_level1 = Achivement.coingained_level1 = 0;
		Session game = new Session("level1");
		game.Run("wait 30", "tap restartGame", "tap breakpress", "wait 80");
		Assert.True(GamecontrolUI.islose && GamecontrolUI.finalranking == 5);
		string screen = game.Run("tap Gotomainmenu", "tap Achivements", "show");
		Assert.Contains("placing 1: text \"1\"", screen);
		Assert.Contains("coins 1: text \"3\"", screen);
	}

	[Fact]
	public void ALevelTwoLossAfterAWinStillShowsWinner()
	{
		// Zeroed so that no earlier test's value carries into this run.
		Achivement.position_level2 = 0;
		Session game = new Session("level2");
		game.Run("wait 30", "tap restartGame", "tap breakpress", "wait 80");
		Assert.True(GamecontrolUI.islose);
		Assert.Contains("placing 2: text \"Winner\"", game.Run("tap level2gotomenu", "tap Achivements", "show"));
	}
}
