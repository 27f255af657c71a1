/*
 * Checks the options screen through pad commands: which pad has control, the player count and
 * score limit with their bounds, which line is chosen and shown white, going back with B, and the
 * ready countdown that loads the match. Each test opens the options screen in its constructor
 * before anything else runs.
 */
using Xunit;

public class OptionsTests : GameTest
{
	public OptionsTests()
	{
		OpenOptions();
	}

	/// <summary>
	/// Read from committedText, so only text the screen shows counts.
	/// </summary>
	static string PlayerCount { get { return Find<tk2dTextMesh>("optionsPlayerCount").committedText; } }
	static string ScoreLimit { get { return Find<tk2dTextMesh>("optionsScoreLimit").committedText; } }
	static string StartText { get { return Find<tk2dTextMesh>("optionsStartText").committedText; } }

	[Fact]
	public void ThePadInControlSetsPlayerCountAndScoreLimitAndTheChosenLineIsWhite()
	{
		// Start on pad 2 gives that pad control; one 0.1 s push right raises the count from 2 to
		// 3, and the chosen line is white while the other is grey.
		Run("press Start_2\naxis L_XAxis_2 1\nwait 0.1\naxis L_XAxis_2 0\nwait 0.5");
		Assert.Equal("3", PlayerCount);
		Assert.Equal("RGBA(1.000, 1.000, 1.000, 1.000)", Find<tk2dTextMesh>("optionsPlayerCount").committedColor.ToString());
		Assert.Equal("RGBA(0.500, 0.500, 0.500, 1.000)", Find<tk2dTextMesh>("optionsScoreLimit").committedColor.ToString());
		// Down chooses the score limit line, and one push right raises it a step to 15; both
		// values land in Logic.
		Run("axis L_YAxis_2 1\nwait 0.1\naxis L_YAxis_2 0\nwait 0.5\naxis L_XAxis_2 1\nwait 0.1\naxis L_XAxis_2 0\nwait 0.3");
		Assert.Equal("15", ScoreLimit);
		Assert.Equal("RGBA(1.000, 1.000, 1.000, 1.000)", Find<tk2dTextMesh>("optionsScoreLimit").committedColor.ToString());
		Assert.Equal("RGBA(0.500, 0.500, 0.500, 1.000)", Find<tk2dTextMesh>("optionsPlayerCount").committedColor.ToString());
		Assert.Equal(3, Logic.numOfPlayers);
		Assert.Equal(15, Logic.scoreLimit);
	}

	[Fact]
	public void OnlyThePadInControlMovesTheSettings()
	{
		// Pad 1 never pressed Start here, so its stick leaves the count at 2.
		Run("axis L_XAxis_1 1\nwait 1");
		Assert.Equal("2", PlayerCount);
	}

	[Fact]
	public void PlayerCountStaysWithinTwoToFour()
	{
		// Holding the stick 2 s each way stops the count at 4 and at 2.
		Run("press Start_1\naxis L_XAxis_1 1\nwait 2");
		Assert.Equal("4", PlayerCount);
		Run("axis L_XAxis_1 -1\nwait 2");
		Assert.Equal("2", PlayerCount);
	}

	[Fact]
	public void ScoreLimitMovesInKillScoreStepsAndNeverBelowIt()
	{
		// Holding left 2 s stops the limit at 5, the points a kill gives.
		Run("press Start_1\naxis L_YAxis_1 1\nwait 0.1\naxis L_YAxis_1 0\nwait 0.5\naxis L_XAxis_1 -1\nwait 2");
		Assert.Equal("5", ScoreLimit);
	}

	[Fact]
	public void SelectionStaysBetweenTheTwoLines()
	{
		// selectionNav is 1 on the player count line and 2 on the score limit line; holding either
		// way stays in that range.
		var handler = Find<optionsSelectionHandler>("optionsSelectionHandler");
		Run("press Start_1\naxis L_YAxis_1 1\nwait 2");
		Assert.Equal(2, handler.selectionNav);
		Run("axis L_YAxis_1 -1\nwait 2");
		Assert.Equal(1, handler.selectionNav);
	}

	[Fact]
	public void OnlyThePadInControlGoesBackToTheTitleWithB()
	{
		// B from pad 1 is ignored while pad 2 has control.
		Run("press Start_2\npress B_1\nwait 0.1");
		Assert.Equal("gameOptions", Scene);
		Run("press B_2\nwait 0.1");
		Assert.Equal("titleScreen", Scene);
	}

	[Fact]
	public void AOnAnyPadTogglesReadyAndTheStartText()
	{
		// A works from any pad, even one without control, and flips the start text between CANCEL
		// and START.
		Run("press A_3");
		Assert.Equal("CANCEL", StartText);
		Run("press A_1");
		Assert.Equal("START", StartText);
	}

	[Fact]
	public void AfterFiveSecondsOfReadinessTheMatchLoads()
	{
		// Still on options at 4.8 s after A, in the match at 5.1 s.
		Run("press A_2\nwait 4.8");
		Assert.Equal("gameOptions", Scene);
		Run("wait 0.3");
		Assert.Equal("rearPlenty", Scene);
	}

	[Fact]
	public void CancellingResetsTheCountdown()
	{
		// Cancelling and readying again restarts the count, so 8 s after the first A, but only 4
		// after the second, the screen stays up and shows CANCEL.
		Run("press A_1\nwait 4\npress A_1\npress A_1\nwait 4");
		Assert.Equal("gameOptions", Scene);
		Assert.Equal("CANCEL", StartText);
	}
}
