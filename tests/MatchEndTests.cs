/*
 * Plays whole matches to their end through the example's text commands: pausing with Start,
 * reaching the score limit, the game-over screen and the way back to the options screen. Each test
 * begins with StartMatch, then reads state through Logic, Player, Position and Scene, and finds
 * sounds in the error log that GameTest captures.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MatchEndTests : GameTest
{
	static Vector3 Bullet { get { return GameObject.Find("pistolBullet").transform.position; } }

	[Fact]
	public void StartPausesTheMatchAndStartOnAnyPadResumesIt()
	{
		StartMatch();
		// A 0.05 s pull fires one pistol round, then Start pauses with the stick already held
		// right, so any walking while paused would show in the player's position.
		Run("axis Triggers_1 -1\nwait 0.05\naxis Triggers_1 0\npress Start_1\naxis L_XAxis_1 1");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Vector3 bullet = Bullet, player = Position(1);
		Run("wait 1");
		// With time stopped, a whole second must leave both the bullet and the player exactly
		// where they were.
		Assert.Equal(bullet, Bullet);
		Assert.Equal(player, Position(1));
		// Start on pad 2 resumes a pause begun on pad 1; the stick is let go first, and only the
		// bullet is checked to have moved on.
		Run("axis L_XAxis_1 0\npress Start_2\nwait 0.1");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Bullet.x > bullet.x);
	}

	[Fact]
	public void WhilePausedNoSoundIsHeardAndTimedWaitsStandStill()
	{
		StartMatch();
		// X is pressed while paused, so two paused seconds must neither play the reload sound nor
		// finish the reload.
		Run("axis Triggers_1 -1\nwait 0.05\naxis Triggers_1 0\nwait 0.5\npress Start_1\npress X_1\nwait 2");
		Assert.DoesNotContain("plays reload", log.ToString());
		Assert.Equal(5, Player(1).pistolRoundsLeft);
		Run("press Start_1\nwait 0.8");
		Assert.Equal(6, Player(1).pistolRoundsLeft);
	}

	[Fact]
	public void AtTheScoreLimitTheEndSoundPlaysOnceAndGameOverLoadsTwoSecondsLater()
	{
		StartMatch();
		Run("axis Triggers_1 -1");
		// The 900-step cap ends the loop after 18 s of game time if the limit is never reached.
		for (int frame = 0; frame < 900 && Logic.scoreP1 < Logic.scoreLimit; frame++)
			Run("wait 0.02");
		Assert.True(Player(1).hasWon);
		Assert.False(Player(2).hasWon);
		// At 1.9 s the match scene is still up and at 2.1 s game over has loaded; the end sound is
		// logged once although the trigger stayed held.
		Run("axis Triggers_1 0\nwait 1.9");
		Assert.Equal("rearPlenty", Scene);
		Assert.Single(Regex.Matches(log.ToString(), "plays matchEnd"));
		Run("wait 0.2");
		Assert.Equal("gameOver", Scene);
		Assert.Equal("PLAYER 1 WINS!", Find<tk2dTextMesh>("gOWinner").committedText);
	}

	[Fact]
	public void GameOverNamesTheFirstPlayerAtTheLimitShowsEveryPlayerAndStartGoesBackWithScoresReset()
	{
		StartMatch(4);
		// Player 4 is put at the limit and player 1 below it, so game over must name player 4; 2.5
		// s covers the two-second delay.
		Logic.scoreP1 = 5;
		Logic.scoreP4 = 10;
		Run("wait 2.5");
		string screen = Run("show");
		Assert.Contains("gOWinner (0.0, 6.0, 0.0) \"PLAYER 4 WINS!\"", screen);
		Assert.Contains("player [Player 1] (-6.0, 1.0, 0.0)", screen);
		Assert.Contains("player [Player 4] (6.0, 1.0, 0.0)", screen);
		Assert.Contains("\"P1\\n5\" RGBA(0.000, 1.000, 0.000, 1.000)", screen);
		Assert.Contains("\"P3\\n0\" RGBA(1.000, 0.920, 0.016, 1.000)", screen);
		Assert.Contains("\"P4\\n10\" RGBA(0.000, 1.000, 1.000, 1.000)", screen);
		// Start leaves game over after the same two-second delay, and the scores are zero again on
		// the options screen.
		Run("press Start_1\nwait 1.9");
		Assert.Equal("gameOver", Scene);
		Run("wait 0.2");
		Assert.Equal("gameOptions", Scene);
		Assert.Equal(0, Logic.scoreP1);
		Assert.Equal(0, Logic.scoreP4);
		// The next match again has four players, so the chosen count outlives game over while the
		// HUD score starts from 0.
		Run("press A_1\nwait 5.5");
		Assert.Equal(4, Engine.objects.Count(g => g.name == "player"));
		Assert.Contains("\"P4   0\"", Run("show"));
	}
}
