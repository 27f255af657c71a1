/*
 * Checks what happens inside a match by driving pads through the example's commands: moving,
 * jumping, crouching, firing and reloading each weapon, pickups, knife stabs, bullet hits and
 * deaths. Each test starts from StartMatch, so player 1 stands at x -4 and player 2 at x 4, facing
 * each other. Results are read from the show listing, from playerControl fields, from Logic's
 * scores and from the sounds in the captured log. Weapon numbers follow weaponSelection: 0 is the
 * pistol, 1 the burst rifle and 2 the sniper, as the pickup and respawn checks show.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MatchTests : GameTest
{
	static string Show() { return Run("show"); }

	/// <summary>
	/// Counts live objects of one name, such as bullets or blood that should come and go.
	/// </summary>
	static int Count(string name) { return Engine.objects.Count(g => g.name == name); }

	[Fact]
	public void TheChosenPlayersStandAtTheirSpawnPointsWithLabelsAndHudLines()
	{
		StartMatch(4);
		string screen = Show();
		Assert.Contains("player [Player 1] (-4.0, 1.0, 0.0)", screen);
		Assert.Contains("player [Player 2] (4.0, 1.0, 0.0)", screen);
		Assert.Contains("player [Player 3] (-15.0, 4.0, 0.0)", screen);
		Assert.Contains("player [Player 4] (15.0, 1.0, 0.0)", screen);
		Assert.Contains("\"P1\" RGBA(0.000, 1.000, 0.000, 1.000)", screen);
		Assert.Contains("\"P2\" RGBA(1.000, 0.000, 0.000, 1.000)", screen);
		Assert.Contains("\"P3\" RGBA(1.000, 0.920, 0.016, 1.000)", screen);
		Assert.Contains("\"P4\" RGBA(0.000, 0.000, 1.000, 1.000)", screen);
		// Each of the four players has a pistol HUD line showing six rounds, found by counting
		// matching lines.
		Assert.Equal(4, screen.Split('\n').Count(l => l.Contains("\"DBAGEL   6\"")));
		Assert.Contains("\"P4   0\" RGBA(0.000, 0.000, 1.000, 1.000)", screen);
		// The menu music is gone once the match loads, though it lives through the options screen.
		Assert.Null(GameObject.Find("menuMusic"));
	}

	[Fact]
	public void TheStickWalksAndTurnsThePlayerAndAJumpsFromTheGround()
	{
		StartMatch();
		Run("axis L_XAxis_1 -1\nwait 0.5");
		// Half a second at full stick moves the player from -4 to -7, so walking covers 6 units a
		// second, and the player and arm turn to face left.
		Assert.Equal(-7, Position(1).x, 1);
		Assert.Contains("player [Player 1] (-7.0, 1.0, 0.0) clip walk flipped", Show());
		Assert.Contains("arm (-7.0, 1.3, 0.0) sprite pistolArm_ct flipped", Show());
		// The stick is released first so the jump is checked from standing; y rises from 1 past 2
		// within 0.2 s and returns to 1 after a second, still facing left.
		Run("axis L_XAxis_1 0\nwait 0.1\npress A_1\nwait 0.2");
		Assert.True(Position(1).y > 2);
		Assert.Contains("clip jump", Show());
		Run("wait 1");
		Assert.Contains("player [Player 1] (-7.0, 1.0, 0.0) clip idle flipped", Show());
	}

	[Fact]
	public void CrouchingShrinksAndSlowsThePlayerAndBlocksFiringUntilTheDelayAfterRelease()
	{
		StartMatch();
		Run("hold B_1\nwait 0.5");
		// Crouching cuts the controller height from 2 to 1.25.
		Assert.Equal(1.25f, Player(1).CharacterController.height, 3);
		Assert.Contains("clip crouch", Show());
		Run("axis L_XAxis_1 -1\nwait 0.5");
		// Crouched, half a second moves only from -4 to -5.5: 3 units a second, half the walking
		// speed.
		Assert.Equal(-5.5, Position(1).x, 1);
		Assert.Contains("clip walk_crouch", Show());
		// The trigger is held from 0.2 s before B is let go; 0.4 s after release no round is gone
		// and at 0.6 s one is, so the delay after standing lies between those.
		Run("axis L_XAxis_1 0\naxis Triggers_1 -1\nwait 0.2\nrelease B_1\nwait 0.4");
		Assert.Equal(6, Player(1).pistolRoundsLeft);
		Assert.Equal(2f, Player(1).CharacterController.height, 3);
		Run("wait 0.2");
		Assert.Equal(5, Player(1).pistolRoundsLeft);
	}

	[Fact]
	public void BInTheAirDropsThePlayerFast()
	{
		StartMatch();
		// B is held 0.3 s into a jump, and within 0.1 s the player is on the ground.
		Run("press A_1\nwait 0.3\nhold B_1\nwait 0.1");
		Assert.True(Player(1).CharacterController.isGrounded);
	}

	[Fact]
	public void ThePistolFiresAtItsRateAndReloadsWhenEmptyAfterItsDelay()
	{
		StartMatch();
		// Two of the six rounds go in half a second of held trigger, and the HUD follows the
		// count.
		Run("axis Triggers_1 -1\nwait 0.5");
		Assert.Equal(4, Player(1).pistolRoundsLeft);
		Assert.Contains("\"DBAGEL   4\"", Show());
		// Once empty the reload sound plays; the magazine is still empty 0.55 s after release and
		// full at 0.85 s.
		Run("wait 1.05\naxis Triggers_1 0\nwait 0.05");
		Assert.Equal(0, Player(1).pistolRoundsLeft);
		Assert.Contains("plays reload", log.ToString());
		Run("wait 0.5");
		Assert.Equal(0, Player(1).pistolRoundsLeft);
		Run("wait 0.3");
		Assert.Equal(6, Player(1).pistolRoundsLeft);
	}

	[Fact]
	public void XReloadsThePistolOnlyAfterItsDelay()
	{
		StartMatch();
		// One round is fired, then X starts a reload that is not done after 0.6 s but is after 0.8
		// s.
		Run("axis Triggers_1 -1\nwait 0.1\naxis Triggers_1 0\npress X_1\nwait 0.6");
		Assert.Equal(5, Player(1).pistolRoundsLeft);
		Assert.Contains("plays reload", log.ToString());
		Run("wait 0.2");
		Assert.Equal(6, Player(1).pistolRoundsLeft);
	}

	[Fact]
	public void TheBurstRifleFiresThreeShotBurstsAndYSwapsToThePistolAndBack()
	{
		StartMatch();
		// Walking right 0.2 s reaches the burst rifle pickup, which gives 30 rounds and the burst
		// arm.
		Run("axis L_XAxis_1 1\nwait 0.2\naxis L_XAxis_1 0\nwait 0.1");
		Assert.Contains("\"AR16 SP   30\"", Show());
		Assert.Contains("sprite burstArm_ct", Show());
		// A single 0.1 s pull fires one burst of three rounds, 30 to 27.
		Run("axis Triggers_1 -1\nwait 0.1\naxis Triggers_1 0\nwait 0.2");
		Assert.Equal(27, Player(1).burstMagRoundsLeft);
		Run("press Y_1");
		// Y shows the pistol's HUD line and arm, and a second Y brings back the rifle with its 27
		// rounds kept.
		Assert.Contains("guiUpper (-16.0, -6.0, 0.0) \"DBAGEL   6\"", Show());
		Assert.Contains("arm (-2.8, 1.3, 0.0) sprite pistolArm_ct", Show());
		Run("press Y_1");
		Assert.Contains("\"AR16 SP   27\"", Show());
	}

	[Fact]
	public void TheSniperFiresSingleShotsFromItsEightRounds()
	{
		StartMatch();
		// A 0.85 s walk right reaches the sniper pickup, which gives eight rounds.
		Run("axis L_XAxis_1 1\nwait 0.85\naxis L_XAxis_1 0\nwait 0.1");
		Assert.Contains("\"FNOP   8\"", Show());
		// Holding the trigger half a second fires just one round, leaving seven and one sniper
		// bullet in flight.
		Run("axis Triggers_1 -1\nwait 0.5");
		Assert.Equal(7, Player(1).sniperRoundsLeft);
		Assert.Equal(1, Count("sniperBullet"));
	}

	[Fact]
	public void PrimaryWeaponsNeedPickupAmmo()
	{
		StartMatch();
		// With no primary weapon Y does nothing, and the pistol fires as before.
		Run("press Y_1\naxis Triggers_1 -1\nwait 0.1\naxis Triggers_1 0");
		Assert.False(Player(1).primarySelected);
		Assert.Equal(5, Player(1).pistolRoundsLeft);
		// After picking up the rifle the player turns left and holds the trigger 6 s, enough to
		// empty all 30 rounds.
		Run("wait 0.5\naxis L_XAxis_1 1\nwait 0.2\naxis L_XAxis_1 -1\nwait 0.05\naxis L_XAxis_1 0\naxis Triggers_1 -1\nwait 6");
		Assert.Equal(0, Player(1).burstMagRoundsLeft);
		Run("wait 1");
		// A further second leaves the magazine empty and no rifle bullet in flight: without a new
		// pickup there is no reload.
		Assert.Equal(0, Player(1).burstMagRoundsLeft);
		Assert.Equal(0, Count("burstBullet"));
	}

	[Fact]
	public void RBShowsTheKnifeArmAndStabsAPlayerWithinReach()
	{
		StartMatch();
		// One second right brings player 1 up to player 2; RB shows the knife arm within 0.05 s.
		Run("axis L_XAxis_1 1\nwait 1\naxis L_XAxis_1 0\npress RB_1\nwait 0.05");
		Assert.Contains("sprite knifeArm_ct", Show());
		Run("wait 0.3");
		// The stab takes player 2 from 100 to 50, leaves the attacker unhurt, plays its sound and
		// puts the arm away.
		Assert.Equal(50, Player(2).playerHealth);
		Assert.Equal(100, Player(1).playerHealth);
		Assert.Contains("plays knifeHit", log.ToString());
		Assert.DoesNotContain("sprite knifeArm_ct", Show());
	}

	[Fact]
	public void APickupGivesItsWeaponAndReturnsOnlyAfterItsRespawnTime()
	{
		StartMatch();
		// The pickup sits at (-50, -50) until taken again; it is still there 4.6 s later and back
		// at (-2, 0.5) by 5 s.
		Run("axis L_XAxis_1 1\nwait 0.2\naxis L_XAxis_1 0");
		Assert.Equal(1, Player(1).weaponSelection);
		Assert.Equal(30, Player(1).burstMagRoundsLeft);
		Assert.Contains("burstPickup (-50.0, -50.0, 0.0)", Show());
		Run("wait 4.6");
		Assert.Contains("burstPickup (-50.0, -50.0, 0.0)", Show());
		Run("wait 0.4");
		Assert.Contains("burstPickup (-2.0, 0.5, 0.0)", Show());
		// Player 2 walking left 0.4 s reaches the sniper pickup, which then leaves in the same
		// way.
		Run("axis L_XAxis_2 -1\nwait 0.4\naxis L_XAxis_2 0");
		Assert.Equal(2, Player(2).weaponSelection);
		Assert.Equal(8, Player(2).sniperRoundsLeft);
		Assert.Contains("sniperPickup (-50.0, -50.0, 0.0)", Show());
	}

	[Fact]
	public void ABulletHurtsAnotherPlayerLeavesBloodThatGoesAndPlaysItsHitSound()
	{
		StartMatch();
		// One pistol round takes 34 health, 100 to 66, and records player 1 as the shooter.
		Run("axis Triggers_1 -1\nwait 0.05\naxis Triggers_1 0\nwait 0.3");
		Assert.Equal(100, Player(1).playerHealth);
		Assert.Equal(66, Player(2).playerHealth);
		Assert.Equal(1, Player(2).lastShotBy);
		Assert.Contains("plays pistolBulletHit", log.ToString());
		Assert.Equal(1, Count("blood"));
		// The bullet keeps flying after the hit, here past x 10.
		Assert.Contains("pistolBullet (10", Show());
		Run("wait 0.5");
		// The blood is gone within half a second, and the bullet after its life ends.
		Assert.Equal(0, Count("blood"));
		Run("wait 0.3");
		Assert.Equal(0, Count("pistolBullet"));
	}

	[Fact]
	public void BulletsIntoTheFloorOrTheContainerPlayTheirSounds()
	{
		StartMatch();
		// A 0.02 s push turns each player away from the other, so both shots miss the players.
		Run("axis L_XAxis_1 -1\naxis L_XAxis_2 1\nwait 0.02\naxis L_XAxis_1 0\naxis L_XAxis_2 0\naxis Triggers_1 -1\naxis Triggers_2 -1\nwait 0.05");
		Run("axis Triggers_1 0\naxis Triggers_2 0\nwait 0.5");
		// Matching with the line end, after dropping carriage returns, makes pistolBulletEnv count
		// on its own line and not only as the start of pistolBulletEnv2.
		Assert.Contains("plays pistolBulletEnv\n", log.ToString().Replace("\r", ""));
		Assert.Contains("plays pistolBulletEnv2", log.ToString());
		Assert.Equal(100, Player(1).playerHealth);
		Assert.Equal(100, Player(2).playerHealth);
	}

	[Fact]
	public void ABulletThatHitsNothingIsGoneAfterItsLife()
	{
		StartMatch();
		// Fired in the air, the bullet meets nothing; it is still alive at 0.92 s and gone at 1.12
		// s, and the log holds no sound at all.
		Run("press A_1\nwait 0.2\naxis Triggers_1 -1\nwait 0.02\naxis Triggers_1 0\nwait 0.9");
		Assert.Equal(1, Count("pistolBullet"));
		Run("wait 0.2");
		Assert.Equal(0, Count("pistolBullet"));
		Assert.Equal(100, Player(2).playerHealth);
		Assert.DoesNotContain("plays", log.ToString());
	}

	[Fact]
	public void AKilledPlayerLeavesIsScoredOnceAndRespawnsWithAFullPistolOnly()
	{
		StartMatch();
		// Player 2 walks 0.4 s toward player 1, who holds the trigger 0.9 s; three 34-point hits
		// make 102, enough to kill.
		Run("axis L_XAxis_2 -1\nwait 0.4\naxis L_XAxis_2 0\naxis Triggers_1 -1\nwait 0.9");
		Assert.Equal(0, Player(2).playerHealth);
		// The dead player is put at x 150 and player 1 gains 5 points.
		Assert.Equal(150, Position(2).x, 0);
		Assert.Equal(5, Logic.scoreP1);
		Assert.Contains("\"P1   5\"", Show());
		Run("wait 2");
		// Two more seconds of fire leave the score at 5, so the kill counts once.
		Assert.Equal(5, Logic.scoreP1);
		// 1.2 s after release player 2 is back near the stage with full health, six pistol rounds
		// and no primary weapon.
		Run("axis Triggers_1 0\nwait 1.2");
		playerControl p2 = Player(2);
		Assert.True(Position(2).x < 20);
		Assert.Equal(100, p2.playerHealth);
		Assert.Equal(6, p2.pistolRoundsLeft);
		Assert.Equal(0, p2.weaponSelection);
		Assert.False(p2.primarySelected);
	}
}
