/*
 * Checks the title screen over game time: the intro pieces arriving in turn, the presents and
 * credits texts changing, when buttons start to work, and the menu music carried into the options
 * screen. Positions and the hidden state are read from the show listing, and texts from what each
 * text mesh last committed.
 */
using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
	[Fact]
	public void IntroPiecesComeInOneAfterAnotherThenTheAPictureAppears()
	{
		// At 0.5 s piece 03 is already at y 11 while piece 02 is not, and the A picture is hidden.
		string lowering = Run("wait 0.5\nshow");
		Assert.DoesNotContain("TitleCharacters02 (-6.0, 11.0, 0.0)", lowering);
		Assert.Contains("TitleCharacters03 (-2.0, 11.0, 0.0)", lowering);
		Assert.Contains("TitleScreen_A (6.0, -12.0, 0.0) hidden", lowering);

		// At 5.5 s the N has landed but A is still hidden.
		string nLanded = Run("wait 5\nshow");
		Assert.Contains("TitleScreen_N (0.0, -12.0, 0.0)", nLanded);
		Assert.Contains("TitleScreen_A (6.0, -12.0, 0.0) hidden", nLanded);

		// By 6.5 s every piece rests in place; the line end after A's entry makes sure no hidden
		// follows it.
		string done = Run("wait 1\nshow");
		foreach (string resting in new[] { "TitleCharacters02 (-6.0, 1.0, 0.0)", "TitleCharacters03 (-2.0, 1.0, 0.0)",
				"TitleCharacters04 (2.0, 1.0, 0.0)", "TitleScreen_E (0.0, -35.0, 0.0)", "TitleScreen_N (0.0, -12.0, 0.0)",
				"TitleScreen_A (6.0, -12.0, 0.0)\n" })
			Assert.Contains(resting, done);
	}

	[Fact]
	public void PresentsAndCreditsTextsChangeWithGameTime()
	{
		Run("wait 1");
		// The texts are checked at 1, 9, 13 and 17 s of game time; by 17 s both are a single
		// space.
		Assert.Equal("STUDIO.EXAMPLE PRESENTS", Find<tk2dTextMesh>("presentsText").committedText);
		Assert.StartsWith("GAME DESIGN", Find<tk2dTextMesh>("creditsText").committedText);
		Run("wait 8");
		Assert.Equal("ANOTHER MODERN MILITARY SHOOTER", Find<tk2dTextMesh>("presentsText").committedText);
		Assert.StartsWith("OPENING THEME", Find<tk2dTextMesh>("creditsText").committedText);
		Run("wait 4");
		Assert.StartsWith("BACKGROUND AUDIO", Find<tk2dTextMesh>("creditsText").committedText);
		Run("wait 4");
		Assert.Equal(" ", Find<tk2dTextMesh>("presentsText").committedText);
		Assert.Equal(" ", Find<tk2dTextMesh>("creditsText").committedText);
	}

	[Fact]
	public void BackFromTheOptionsScreenThePresentsAndCreditsTextsStartOver()
	{
		OpenOptions();
		// After ten seconds on the options screen, going back starts both texts over from their
		// first lines.
		Run("press Start_1\nwait 10\npress B_1\nwait 1");
		Assert.Equal("STUDIO.EXAMPLE PRESENTS", Find<tk2dTextMesh>("presentsText").committedText);
		Assert.StartsWith("GAME DESIGN", Find<tk2dTextMesh>("creditsText").committedText);
	}

	[Fact]
	public void AfterTheIntroAOnAnyPadOpensTheOptionsScreenOneSecondLater()
	{
		// A at 7 s loads options between 0.9 and 1.1 s later.
		Run("wait 7\npress A_3\nwait 0.9");
		Assert.Equal("titleScreen", Scene);
		Run("wait 0.2");
		Assert.Equal("gameOptions", Scene);
	}

	[Fact]
	public void AfterTheIntroBOnAnyPadQuits()
	{
		Run("wait 7\npress B_4");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void ButtonsDoNothingBeforeTheIntroIsDone()
	{
		// Presses at 1 s are ignored, and nothing loads or quits in the two seconds after.
		Run("wait 1\npress A_1\npress B_1\nwait 2");
		Assert.Equal("titleScreen", Scene);
		Assert.False(Engine.quit);
	}

	[Fact]
	public void MenuMusicSurvivesTheLoadIntoTheOptionsScreen()
	{
		OpenOptions();
		Assert.Equal("gameOptions", Scene);
		Assert.NotNull(GameObject.Find("menuMusic"));
	}
}
