using UnityEngine;

public class startManager : MonoBehaviour {

	//gameLogicLocation.cs
	public GameObject gameLogicLocation;

	//playerControl.cs
	public GameObject playerControlLocation;
	
	//GUILogic.cs -- Upper
	public GameObject guiLogicLocationUpper;
	
	//GUILogic.cs -- Lower
	public GameObject guiLogicLocationLower;
	
	//Game Project
	private GameLogic gameLogicManager;

	//Player Project
	private playerControl playerManager;

	//All GUI Projects
	private GUILogic guiManager;

	
	
	
	//Getting Game Projects
	void Awake()
	{
		// Awake runs before any Start, so these references are cached before Start spawns players.
		playerManager = playerControlLocation.GetComponent<playerControl>();
	Debug.Log("startManager.cs: GetComponent<playerControl>() successful");
		
		gameLogicManager = gameLogicLocation.GetComponent<GameLogic>();
	Debug.Log("startManager.cs: GetComponent<GameLogic>() successful");
		
		// Only the upper object's GUILogic is cached; the lower one is read per copy in Start.
		guiManager = guiLogicLocationUpper.GetComponent<GUILogic>();
	Debug.Log("startManager.cs: GetComponent<GUILogic>() successful");

	}

	//Called on startup
	void Start()
	{
		//Resets Round
		gameLogicManager.roundStart = true;
		gameLogicManager.roundOver = false;

		//Resets scores
		gameLogicManager.scoreP1 = 0;
		gameLogicManager.scoreP2 = 0;
		gameLogicManager.scoreP3 = 0;
		gameLogicManager.scoreP4 = 0;
		//returns default roundOver value
		gameLogicManager.roundOver = false;

		//player is created prefab
		//for loop - ids $player prefabs.  do while less or equal to num of players, instanititates playerControl Prefab
		for (int i = 1; i <= gameLogicManager.numOfPlayers; i++)
		{
			//players ID based on i
			GameObject newPlayer = Instantiate(playerControlLocation) as GameObject;
			// IDs run from 1 to numOfPlayers; if it is zero, no players or displays spawn. The
			// "Player N" tag must be defined in Unity or this assignment fails.
			newPlayer.GetComponent<playerControl>().ID = i;
			newPlayer.tag = "Player " + i;

			//GUIS
			GameObject newGUIUpper = Instantiate(guiLogicLocationUpper) as GameObject;
			newGUIUpper.GetComponent<GUILogic>().playerGUInumber = i;
			// Type 1 marks the upper display and 2 the lower; both are set before positionGUIText
			// runs.
			newGUIUpper.GetComponent<GUILogic>().playerGUItype = 1;
			newGUIUpper.GetComponent<GUILogic>().positionGUIText();

			//GUIS
			GameObject newGUILower = Instantiate(guiLogicLocationLower) as GameObject;
			newGUILower.GetComponent<GUILogic>().playerGUInumber = i;
			newGUILower.GetComponent<GUILogic>().playerGUItype = 2;
			newGUILower.GetComponent<GUILogic>().positionGUIText();

		}//end of for loop

		gameLogicManager.roundStart = false;

	}

	void Update()
	{
			
		


	}//end of update

}
