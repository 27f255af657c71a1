// The editor's part: the prefabs, and the scenes under the names the scripts load, each script on
// an object with the components and inspector values it reads.
using System.Linq;
using UnityEngine;

/// <summary>
/// Wires the game together: Build registers one prefab pass and four scene builders with Engine,
/// and the builders link their scripts to the prefab objects kept below.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Set by Prefabs and read by the scene builders, so Prefabs must run first; they point at
	/// prefab objects, which Engine never lists as live.
	/// </summary>
	public static GameObject gameLogic, player, guiUpper, guiLower;

	public static void Build()
	{
		// Runs Prefabs at once inside Engine.Prefabs, so none of its objects become live, wake or
		// update.
		Engine.Prefabs(Prefabs);
		// Builders are stored, not run: Engine.LoadLevel runs one on every load and makes its
		// objects afresh, and a name with no entry throws KeyNotFoundException. Engine.Reset
		// clears this table, so Build must come after it.
		Engine.scenes["titleScreen"] = TitleScreen;
		Engine.scenes["gameOptions"] = GameOptions;
		Engine.scenes["rearPlenty"] = RearPlenty;
		Engine.scenes["gameOver"] = GameOver;
	}

	static void Prefabs()
	{
		// The object is not live here, so AddComponent wakes none of these prefab scripts.
		var logic = Make("GameLogic", 0, 0).AddComponent<GameLogic>();
		logic.numOfPlayers = 2;
		logic.scoreLimit = 10;
		logic.killScoreVar = 5;
		logic.respawnTime = 3;
		gameLogic = logic.gameObject;

		var vars = Make("varHandler", 0, 0).AddComponent<varHandler>();
		vars.vGravity = 40;
		vars.vTerminalVelocity = 20;
		vars.vJumpSpeed = 15;
		vars.vMoveSpeed = 6;
		vars.vUncrouchFireDelay = 0.5f;
		var projVars = Make("varHandlerProj", 0, 0).AddComponent<varHandlerProj>();
		projVars.vBurstDamage = 20;
		projVars.vPistolDamage = 34;
		projVars.vSniperDamage = 100;
		projVars.vKnifeDamage = 50;
		projVars.vBurstBulletSpeed = 30;
		projVars.vPistolBulletSpeed = 25;
		projVars.vSniperBulletSpeed = 50;
		projVars.vKnifeSpeed = 5;
		projVars.vBurstRate = 0.08f;
		projVars.vBurstDelay = 0.5f;
		projVars.vPistolRate = 0.3f;
		projVars.vSniperRate = 1;
		projVars.vKnifeRate = 0.5f;
		projVars.bulletLife = 1;

		GameObject blood = Make("blood", 0, 0);
		// A copy's IsAlive turns false half a second, or 30 frames at the 1/60 step, after the
		// born time that Instantiate sets.
		blood.AddComponent<ParticleSystem>().duration = 0.5f;
		blood.AddComponent<ParticleLogic>();

		player = Make("player", 0, 0);
		player.AddComponent<CharacterController>();
		player.AddComponent<tk2dSprite>();
		player.AddComponent<tk2dSpriteAnimator>();
		var control = player.AddComponent<playerControl>();
		control.varHandlerLocation = vars.gameObject;
		control.varHandlerProjLocation = projVars.gameObject;
		control.gameLogicLocation = gameLogic;
		// A spare spawn point with no spawnPointID set, unlike the numbered points that
		// SpawnPoints places in each scene.
		control.spawnPointBLocation = Make("spawnPoint", 0, 0);
		control.spawnPointBLocation.AddComponent<SpawnPointBehaviour>();
		control.playerHealth = 100;
		control.weaponInstancePlacementY = 0.3f;
		control.Clips = Clips("reload");
		// The width varies by weapon (0.4, 0.6, 1.5), and every projectile shares the 0.2 height
		// set in Projectile.
		control.burstBulletPrefab = Projectile<burstProj>("burstBullet", 0.4f, projVars.gameObject, blood);
		control.pistolBulletPrefab = Projectile<pistolProj>("pistolBullet", 0.4f, projVars.gameObject, blood);
		control.sniperBulletPrefab = Projectile<sniperProj>("sniperBullet", 0.6f, projVars.gameObject, blood);
		control.knifeThingyPrefab = Projectile<knifeProj>("knife", 1.5f, projVars.gameObject, blood);
		// The arm is parented to the player, so (0, 0.3) is an offset from the player and copying
		// the player copies the arm too.
		GameObject arm = Make("arm", 0, 0.3f, player);
		arm.AddComponent<tk2dSprite>().SetSprite("pistolArm_ct");
		arm.AddComponent<playerSpriteArmHandler>().playerControlLocation = player;
		// The label sits 1.5 above the player; playerControl here and gmManager in RearPlenty both
		// reach this same object.
		var label = Text("label", 0, 1.5f, player).AddComponent<playerText>();
		label.playerControlLocation = player;
		label.gameLogicLocation = gameLogic;
		control.playerTextLocation = label.gameObject;
		logic.playerControlLocation = player;

		// The two GUI objects are identical text objects at the origin; only the startManager
		// field each fills tells them apart.
		guiUpper = Text("guiUpper", 0, 0);
		guiUpper.AddComponent<GUILogic>().gameLogicLocation = gameLogic;
		guiLower = Text("guiLower", 0, 0);
		guiLower.AddComponent<GUILogic>().gameLogicLocation = gameLogic;
	}

	// A bullet or the knife: a small trigger box, its sprite, its links and its hit, "Env" and
	// "Env2" sounds.
	static GameObject Projectile<T>(string name, float width, GameObject projVars, GameObject blood) where T : MonoBehaviour
	{
		// A trigger, so CharacterController.Move never stands on it, and Physics.Step sends
		// OnTriggerEnter when it first overlaps another collider.
		GameObject g = Box(name, 0, 0, width, 0.2f, true);
		g.AddComponent<tk2dSprite>().SetSprite(name);
		// This is dynamic because T is only known to be a MonoBehaviour: the four fields below are
		// bound by name at run time, and a class that lacks one throws RuntimeBinderException.
		dynamic projectile = g.AddComponent<T>();
		projectile.playerControlLocation = player;
		projectile.projectileVarHandlerLocation = projVars;
		projectile.bloodPrefabLocation = blood;
		projectile.Clips = Clips(name + "Hit", name + "Env", name + "Env2");
		return g;
	}

	static void TitleScreen()
	{
		Make("menuMusic", 0, 0).AddComponent<menuMusic>();
		// With lowerSpeed 10 at time scale 1, TitleCharacters02 falls from y 11 to its stop at 1
		// in about 60 frames.
		Piece("TitleCharacters02", -6, 11).AddComponent<TitleCharacters02>().lowerSpeed = 10;
		Piece("TitleCharacters03", -2, 11).AddComponent<TitleCharacters03>().lowerSpeed = 10;
		Piece("TitleCharacters04", 2, -9).AddComponent<TitleCharacters04>().lowerSpeed = 10;
		Piece("TitleScreen_E", 0, -25).AddComponent<TitleScreen_E>().lowerSpeed = 10;
		Piece("TitleScreen_N", 0, -2).AddComponent<TitleScreen_N>().lowerSpeed = 10;
		// The A piece gets no lowerSpeed and keeps whatever value its class gives.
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
		// This one chained assignment gives the handler and both number texts the GameLogic
		// prefab.
		handler.gameLogicLocation = playerCount.gameLogicLocation = scoreLimit.gameLogicLocation = gameLogic;
		handler.playerNumTextLocation = playerCount.gameObject;
		handler.scoreLimitTextLocation = scoreLimit.gameObject;
		playerCount.optionSelectLocation = scoreLimit.optionSelectLocation = startText.optionSelectLocation = handler.gameObject;
	}

	static void RearPlenty()
	{
		Make("bgmManager", 0, 0).AddComponent<bgmManager>();
		// These boxes are solid. The floor spans x -20 to 20 with its top at y 0, the upper floor
		// spans -20 to -10 with its top at 3, and the container's top is at 2.
		Box("floor", 0, -1, 40, 2, false).tag = "Env";
		Box("upperFloor", -15, 1.5f, 10, 3, false).tag = "Env";
		Box("container", 10, 1, 2, 2, false).tag = "Env2";
		// The points sit above those tops, for example (-15, 6) over the upper floor and (10, 5)
		// over the container; argument order sets their IDs from 1 to 7.
		SpawnPoints(new Vector3(-4, 3, 0), new Vector3(4, 3, 0), new Vector3(-15, 6, 0), new Vector3(15, 3, 0),
				new Vector3(-8, 3, 0), new Vector3(10, 5, 0), new Vector3(0, 3, 0));
		GameObject burst = Box("burstPickup", -2, 0.5f, 1, 1, true);
		burst.AddComponent<tk2dSprite>().SetSprite("burstPickup");
		var burstPickup = burst.AddComponent<burstPickup>();
		burstPickup.pickupRespawnTime = 5;
		burstPickup.playerControlLocation = player;
		GameObject sniper = Box("sniperPickup", 2, 0.5f, 1, 1, true);
		sniper.AddComponent<tk2dSprite>().SetSprite("sniperPickup");
		var sniperPickup = sniper.AddComponent<sniperPickup>();
		sniperPickup.pickupRespawnTime = 5;
		sniperPickup.playerControlLocation = player;
		var start = Make("startManager", 0, 0).AddComponent<startManager>();
		start.gameLogicLocation = gameLogic;
		start.playerControlLocation = player;
		start.guiLogicLocationUpper = guiUpper;
		start.guiLogicLocationLower = guiLower;
		var gm = Make("gmManager", 0, 0).AddComponent<gmManager>();
		gm.gameLogicLocation = gameLogic;
		// Found by walking the player prefab's transform children, which works even though the
		// prefab is not live.
		gm.playerTextLocation = player.GetComponentInChildren<playerText>().gameObject;
		gm.Clips = Clips("matchEnd");
	}

	static void GameOver()
	{
		var gameOver = Make("GameOverLogic", 0, 0).AddComponent<GameOverLogic>();
		gameOver.gameLogicLocation = gameLogic;
		gameOver.playerControlLocation = player;
		Text("gOWinner", 0, 6).AddComponent<gOWinner>().gameLogicLocation = gameLogic;
		Text("gameOverPlayerText", 0, -4).AddComponent<gameOverPlayerText>().gameLogicLocation = gameLogic;
		Box("floor", 0, -1, 40, 2, false).tag = "Env";
		SpawnPoints(new Vector3(-6, 3, 0), new Vector3(-2, 3, 0), new Vector3(2, 3, 0), new Vector3(6, 3, 0));
	}

	static void SpawnPoints(params Vector3[] places)
	{
		for (int i = 0; i < places.Length; i++) {
			var point = Make("SpawnPoint", places[i].x, places[i].y).AddComponent<SpawnPointBehaviour>();
			point.spawnPointID = i + 1;
		}
	}

	static GameObject Box(string name, float x, float y, float width, float height, bool trigger)
	{
		GameObject g = Make(name, x, y);
		var box = g.AddComponent<Collider>();
		box.size = new Vector3(width, height, 1);
		box.isTrigger = trigger;
		return g;
	}

	static AudioClip[] Clips(params string[] names)
	{
		// Each call makes new clips that carry only a name, which AudioSource.Play logs.
		return names.Select(n => new AudioClip { name = n }).ToArray();
	}

	static GameObject Make(string name, float x, float y, GameObject parent = null)
	{
		var g = new GameObject(name);
		// Uses Object's bool conversion, so a null or destroyed parent leaves the object at the
		// root.
		if (parent)
			g.transform.parent = parent.transform;
		// This is set after parenting so that x and y are offsets from the parent; set before, the
		// parent setter would keep them as world coordinates.
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	static GameObject Piece(string name, float x, float y)
	{
		GameObject g = Make(name, x, y);
		// This Renderer is what Program's show command checks to report an object as hidden.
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
