/*
 * Plays the host's scenes end to end. Each test opens a Session on a scene, feeds Run commands
 * such as tap, wait, swipe, touch, key, hold and tilt, and checks the text "show" returns, racers'
 * z through Session.Z, static script state and PlayerPrefs. Timings follow the Level layout: a
 * four-step 1.2 s countdown, coins at 150 to 350, the obstacle at 550, the boost at 850 and the
 * finish at 1450.
 */
using UnityEngine;
using Xunit;

public class RiderDressingTests
{
	[Fact]
	public void TheChosenBikeSeatsAndOutfitsGoOnTheModels()
	{
		Session game = new Session("Character selection");
		// Two nexts take the boy to outfit 2, and one previous wraps the girl from 0 to 10. The
		// seat tap puts the boy in front, three swipes reach bike 3, and the map touch opens
		// level1.
		game.Run("tap nextboychar", "tap nextboychar", "tap previousgirlchar", "tap nextselectseat_boy", "tap playtolevelselection",
			"swipe 900 400 300 400", "swipe 900 400 300 400", "swipe 900 400 300 400", "tap gotolevelselectoion", "touch 290 600");
		string screen = game.Run("show");
		Assert.Contains("bike (girl behind): model bike 3", screen);
		Assert.Contains("boy in front: model boy outfit 2", screen);
		Assert.Contains("girl behind: model girl outfit 10", screen);
		Assert.DoesNotContain("girl in front", screen);
	}
}

public class CountdownTests
{
	[Fact]
	public void ThreeTwoOneGoThenTheRaceStarts()
	{
		Session race = new Session("level1");
		// Each step shows for one 1.2 s wait; raceStart turns true only after all four, at 4.8 s.
		foreach (string step in new[] { "three", "two", "one", "go" })
		{
			Assert.Contains("drawn: " + step + " at", race.Run("show"));
			Assert.False(StartTime.raceStart);
			race.Run("wait 1.2");
		}
		Assert.DoesNotContain("drawn:", race.Run("show"));
		Assert.True(StartTime.raceStart);
	}
}

public class RidingTests
{
	static float Covered(Session race, string racer, float seconds)
	{
		float start = Session.Z(racer);
		// Invariant culture writes "4.6", never "4,6".
		race.Run("wait " + seconds.ToString(System.Globalization.CultureInfo.InvariantCulture));
		return Session.Z(racer) - start;
	}

	[Fact]
	public void TheRiderGoesForwardFasterOverTimeAndTurns()
	{
		Session race = new Session("level1");
		// 4.6 s is still inside the countdown, so the rider has not moved.
		Assert.Equal(0, Covered(race, "Player", 4.6f));
		float first = Covered(race, "Player", 1);
		Assert.True(Covered(race, "Player", 1) > first);
		race.Run("hold RightArrow 1");
		// The right arrow turns 27 degrees in a second; tilting -0.5 for 0.9 s turns 30 back, to
		// -3.
		Assert.Equal(27, GameObject.Find("Player").transform.localEulerAngles.y, 0);
		race.Run("tilt -0.5", "wait 0.9", "tilt 0");
		Assert.Equal(-3, GameObject.Find("Player").transform.localEulerAngles.y, 0);
	}

	[Fact]
	public void TheBrakeHoldsTheSpeedAtHalfAndTheObstacleSlowsIt()
	{
		Session race = new Session("level1");
		// Braking at 8 s, then 4 s to settle, holds the speed at 30 a second.
		race.Run("wait 8", "tap breakpress", "wait 4");
		Assert.Equal(30, Covered(race, "Player", 1), 1);
		// Past the obstacle at 550, the braking rider covers 18 a second.
		race.Run("wait 13");
		Assert.True(Session.Z("Player") > 560);
		Assert.Equal(18, Covered(race, "Player", 1), 1);
	}

	[Fact]
	public void TheBoostSpeedsTheRiderUp()
	{
		Session race = new Session("level1");
		// At 20 s the rider is short of the boost at 850, and 3.5 s later past it.
		race.Run("wait 20");
		float before = Covered(race, "Player", 0.5f);
		race.Run("wait 3.5");
		Assert.True(Session.Z("Player") > 850);
		Assert.True(Covered(race, "Player", 0.5f) > 3 * before);
	}

	[Fact]
	public void NothingMovesWhilePaused()
	{
		Session race = new Session("level1");
		// The first Escape pauses the race and the second resumes it.
		race.Run("wait 8", "key Escape");
		Assert.Equal(0, Covered(race, "Player", 1));
		Assert.Equal(0, Covered(race, "rival 4", 1));
		race.Run("key Escape");
		Assert.True(Covered(race, "Player", 1) > 30);
	}
}

public class RivalTests
{
	[Theory]
	[InlineData("level1", 30, 20, 10, 40, 30, 25, 20, 40)]
	[InlineData("level3", 30, 15, 20, 45, 40, 30, 25, 45)]
	public void RivalsWaitThenRideAtTheLevelsSpeeds(string level, params int[] speeds)
	{
		Session race = new Session(level);
		// At 4.3 s every rival is still within 1 of z 0.
		race.Run("wait 4.3");
		for (int rival = 1; rival <= 4; rival++)
			Assert.True(Session.Z("rival " + rival) < 1);
		void RideOneSecondAt(int phase)
		{
			float[] start = { Session.Z("rival 1"), Session.Z("rival 2"), Session.Z("rival 3"), Session.Z("rival 4") };
			race.Run("wait 1");
			for (int rival = 1; rival <= 4; rival++)
				Assert.Equal(speeds[4 * phase + rival - 1], Session.Z("rival " + rival) - start[rival - 1], 0);
		}
		// Phase 0 is measured over 5.9 to 6.9 s, and phase 1 over 14.9 to 15.9 s.
		race.Run("wait 1.6");
		RideOneSecondAt(0);
		race.Run("wait 8");
		RideOneSecondAt(1);
	}
}

public class PlacingTests
{
	[Fact]
	public void ABrakingRiderFallsToFifthExceptInLevelTwo()
	{
		Assert.Contains("position: text \"5\"", new Session("level1").Run("tap breakpress", "wait 45", "show"));
		new Session("level2").Run("tap breakpress", "wait 45");
		Assert.Equal(1, GamecontrolUI.finalranking);
	}

	[Theory]
	[InlineData(1, "2")]
	[InlineData(2, "3")]
	[InlineData(4, "5")]
	public void ThePlacingCountsTheRivalsPastMoreCheckpoints(int ahead, string placing)
	{
		Session race = new Session("level1");
		// The rider has passed two checkpoints. Rivals set to 3 are ahead, so the placing is one
		// more than their count: ahead 2 gives "3".
		GameObject.Find("Player").GetComponent<playercollisionranking>().player_Current_pos = 2;
		Enemy1Ranking.enemy1_Current_pos = ahead >= 1 ? 3 : 1;
		enemy2Ranking.enemy2_Current_pos = ahead >= 2 ? 3 : 1;
		enemy3Ranking.enemy3_Current_pos = ahead >= 3 ? 3 : 1;
		enemy4Ranking.enemy4_Current_pos = ahead >= 4 ? 3 : 1;
		Assert.Contains("position: text \"" + placing + "\"", race.Run("wait 0.1", "show"));
	}
}

public class FinishTests
{
	[Fact]
	public void AWinInFirstPlaceOpensLevelTwoOnTheMap()
	{
		Session game = new Session("Levelselection");
		// The touch opens level1; 30 s of riding wins first place with three coins and stores
		// unlock 1.
		string screen = game.Run("touch 290 600", "wait 30", "show");
		Assert.Contains("win panel: sprite you win", screen);
		Assert.Contains("win placing: text \"1\"\nwin coins: text \"3\"", screen);
		Assert.Equal(1, PlayerPrefs.GetInt("levelunlockednumber"));
		game.Run("tap GotoCharcterSelection", "tap playtolevelselection", "tap gotolevelselectoion");
		// Once unlocked, level2 opens through the Loading scene.
		Assert.Contains("scene: Loading\nscene: level2", game.Run("touch 100 200"));
		Assert.Contains("lose placing: text \"5\"\nlose coins: text \"3\"", new Session("level1").Run("tap breakpress", "wait 80", "show"));
	}

	[Theory]
	[InlineData(2, true)]
	[InlineData(3, false)]
	public void LevelOneIsWonOnPlacesOneToThree(int ahead, bool won)
	{
		// Clears the static unlock count a previous test may have raised.
		Levelselection.levelunlockednumber = 0;
		Session race = new Session("level1");
		race.Run("tap breakpress", "wait 66");
		// Rivals set to 15 are ahead and those at 0 behind. Third place still wins and unlocks 1;
		// fourth loses and unlocks nothing.
		Enemy1Ranking.enemy1_Current_pos = enemy2Ranking.enemy2_Current_pos = 15;
		enemy3Ranking.enemy3_Current_pos = ahead == 3 ? 15 : 0;
		enemy4Ranking.enemy4_Current_pos = 0;
		Assert.Contains((won ? "win placing: text \"" : "lose placing: text \"") + (ahead + 1), race.Run("wait 10", "show"));
		Assert.Equal(won ? 1 : 0, PlayerPrefs.GetInt("levelunlockednumber"));
	}

	[Fact]
	public void LevelTwoIsWonByTheClockNotThePlacing()
	{
		Levelselection.levelunlockednumber = 0;
		new Session("level2").Run("tap breakpress", "wait 80");
		// Braking runs the clock below zero, so the race is lost despite placing 1.
		Assert.True(GamecontrolUI.islose && GamecontrolUI.finalranking == 1 && Timer.time < 0);
		Assert.Equal((1, 0), (PlayerPrefs.GetInt("position_level2"), PlayerPrefs.GetInt("levelunlockednumber")));
		new Session("level2").Run("wait 30");
		Assert.True(GamecontrolUI.iswin && Timer.time > 0);
		Assert.Equal((2, 2), (PlayerPrefs.GetInt("position_level2"), PlayerPrefs.GetInt("levelunlockednumber")));
	}

	[Fact]
	public void LevelThreeUnlocksNoFurtherThanTwo()
	{
		Levelselection.levelunlockednumber = 0;
		new Session("level3").Run("wait 30");
		Assert.True(GamecontrolUI.iswin);
		Assert.Equal(2, PlayerPrefs.GetInt("levelunlockednumber"));
	}
}

public class PickupTests
{
	[Fact]
	public void TheRiderTakesCoinsAndTheBoostRivalsLeaveThem()
	{
		Session race = new Session("level1");
		race.Run("wait 8.4");
		Assert.True(Session.Z("rival 4") > 150 && Session.Z("Player") < 150);
		// At 8.4 s the last rival has passed the coin at 150 while all three remain, so rivals
		// leave coins.
		Assert.Equal(3, Object.FindObjectsOfType<destorycoin>().Length);
		Assert.Contains("coin count: text \"1\"", race.Run("wait 1", "show"));
		Assert.Equal(2, Object.FindObjectsOfType<destorycoin>().Length);
		Assert.Single(Object.FindObjectsOfType<DestroyBoost>());
		race.Run("wait 15");
		Assert.Empty(Object.FindObjectsOfType<DestroyBoost>());
	}
}

public class RaceScreenTests
{
	[Fact]
	public void PauseAndTheBrakeButtonShowTheirState()
	{
		Session race = new Session("level1");
		// Pausing sets timeScale 0 and hides the brake button; resuming restores both.
		string paused = race.Run("wait 6", "tap pausebuttonclick", "show");
		Assert.Contains("pause panel: sprite paused", paused);
		Assert.DoesNotContain("brake button", paused);
		Assert.Equal(0, Time.timeScale);
		string resumed = race.Run("tap resumebuttonclick", "show");
		Assert.DoesNotContain("pause panel", resumed);
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("brake button: sprite brake pressed at alpha 0.5", race.Run("tap breakpress", "show"));
		Assert.Contains("brake button: sprite brake\n", race.Run("tap Nobreakpress", "show"));
	}

	[Fact]
	public void TheWinPanelFreezesTheGame()
	{
		Session race = new Session("level1");
		// The level1 win freezes everything: a further second changes neither the screen nor rival
		// 1.
		race.Run("wait 30");
		string won = race.Run("show");
		float rival = Session.Z("rival 1");
		Assert.Equal(won, race.Run("wait 1", "show"));
		Assert.Equal(rival, Session.Z("rival 1"));
		Assert.Equal(0, Time.timeScale);
	}

	[Theory]
	[InlineData("level1", "NextGame", "level2")]
	[InlineData("level1", "restartGame", "level1")]
	[InlineData("level2", "restartGame", "level2")]
	[InlineData("level3", "restartGame", "level3")]
	[InlineData("level1", "Gotomainmenu", "Menu")]
	[InlineData("level1", "gotoMenu", "Menu")]
	[InlineData("level1", "GotoCharcterSelection", "Character selection")]
	[InlineData("level2", "level2gotomenu", "Menu")]
	[InlineData("level2", "level2gotorestart", "level2")]
	[InlineData("level2", "level2gotocharselection", "Character selection")]
	[InlineData("level2", "gototonextlevel3", "level3")]
	[InlineData("level3", "level3gotomenu", "Menu")]
	[InlineData("level3", "level3gotorestart", "level3")]
	[InlineData("level3", "level3gotocharselection", "Character selection")]
	public void PanelButtonsOpenTheirScene(string level, string button, string opens)
	{
		// Each panel button opens its scene and restores timeScale to 1.
		Assert.Contains("scene: " + opens + "\n", new Session(level).Run("tap " + button));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void NextGameActsOnlyInLevelOne()
	{
		Assert.DoesNotContain("scene:", new Session("level2").Run("tap NextGame"));
	}
}

public class TimerTests
{
	[Theory]
	[InlineData("level1", "00 : 00", "00 : 10")]
	[InlineData("level2", "01 : 00", "00 : 49")]
	public void TheClockRunsOnceTheRaceStarts(string level, string before, string after)
	{
		Session race = new Session(level);
		// Only racing after 4.8 s counts. 10.1 s later, up from 00:00 reads 00 : 10, and down from
		// 01:00 reads 00 : 49.
		Assert.Contains("timer: text \"" + before + "\"", race.Run("wait 4.5", "show"));
		Assert.Contains("timer: text \"" + after + "\"", race.Run("wait 10.4", "show"));
	}

	[Fact]
	public void TheClockCountsMinutesPastTwo()
	{
		Session race = new Session("level1");
		race.Run("tap breakpress", "wait 4.5");
		// Set at 4.5 s, 175 plus the 9.7 s raced gives 184.7, shown as 03 : 04.
		Timer.time = 175;
		Assert.Contains("timer: text \"03 : 04\"", race.Run("wait 10", "show"));
	}
}
