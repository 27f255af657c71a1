// The editor's part: the prefabs, and the scenes under the names the scripts load, each script on
// an object with the components and inspector values it reads.
using UnityEngine;

public static class Scenes
{
	public static GameObject gameLogic;

	public static void Build()
	{
		Engine.Prefabs(Prefabs);
		Engine.scenes["titleScreen"] = TitleScreen;
		Engine.scenes["gameOptions"] = GameOptions;
	}

	static void Prefabs()
	{
		var logic = Make("GameLogic", 0, 0).AddComponent<GameLogic>();
		logic.numOfPlayers = 2;
		logic.scoreLimit = 10;
		logic.killScoreVar = 5;
		logic.respawnTime = 3;
		gameLogic = logic.gameObject;
	}

	static void TitleScreen()
	{
		Make("menuMusic", 0, 0).AddComponent<menuMusic>();
		Piece("TitleCharacters02", -6, 11).AddComponent<TitleCharacters02>().lowerSpeed = 10;
		Piece("TitleCharacters03", -2, 11).AddComponent<TitleCharacters03>().lowerSpeed = 10;
		Piece("TitleCharacters04", 2, -9).AddComponent<TitleCharacters04>().lowerSpeed = 10;
		Piece("TitleScreen_E", 0, -25).AddComponent<TitleScreen_E>().lowerSpeed = 10;
		Piece("TitleScreen_N", 0, -2).AddComponent<TitleScreen_N>().lowerSpeed = 10;
		Piece("TitleScreen_A", 6, -12).AddComponent<TitleScreen_A>();
		Text("presentsText", 0, 20).AddComponent<presentsText>();
		Text("creditsText", 0, -45).AddComponent<creditsText>();
		Make("TitleLogic", 0, 0).AddComponent<TitleLogic>();
	}

	static void GameOptions()
	{
		var handler = Make("optionsSelectionHandler", 0, 0).AddComponent<optionsSelectionHandler>();
		var playerCount = Text("optionsPlayerCount", 4, 2).AddComponent<optionsPlayerCount>();
		var scoreLimit = Text("optionsScoreLimit", 4, 0).AddComponent<optionsScoreLimit>();
		var startText = Text("optionsStartText", 0, -3).AddComponent<optionsStartText>();
		handler.gameLogicLocation = playerCount.gameLogicLocation = scoreLimit.gameLogicLocation = gameLogic;
		handler.playerNumTextLocation = playerCount.gameObject;
		handler.scoreLimitTextLocation = scoreLimit.gameObject;
		playerCount.optionSelectLocation = scoreLimit.optionSelectLocation = startText.optionSelectLocation = handler.gameObject;
	}

	static GameObject Make(string name, float x, float y, GameObject parent = null)
	{
		var g = new GameObject(name);
		if (parent)
			g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	static GameObject Piece(string name, float x, float y)
	{
		GameObject g = Make(name, x, y);
		g.AddComponent<Renderer>();
		return g;
	}

	static GameObject Text(string name, float x, float y, GameObject parent = null)
	{
		GameObject g = Make(name, x, y, parent);
		g.AddComponent<tk2dTextMesh>();
		return g;
	}
}
