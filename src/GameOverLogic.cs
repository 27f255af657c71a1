using UnityEngine;
using System.Collections;

public class GameOverLogic : MonoBehaviour {
	
	public bool readyConfirmation;
	
	private GameLogic gameLogicControl;
	private playerControl playerManager;
	private int[] scoreList;
	public GameObject gameLogicLocation;
	public GameObject playerControlLocation;

	void Awake(){
		gameLogicControl = gameLogicLocation.GetComponent<GameLogic>();
		Debug.Log("GameOverLogic.cs: GetComponent<GameLogic>() successful");
	}

	// Use this for initialization
	void Start () {
		
		readyConfirmation = false;
		gameLogicControl.roundOver = true;		//since not only one different script controls the end of the game, we have to have the GameOverLogic also stop the game for the players
		
		for (int playerIndex = 1; playerIndex <= gameLogicControl.numOfPlayers; playerIndex++){
			GameObject thePlayer = Instantiate(playerControlLocation)as GameObject;
			playerControl thePlayerController = thePlayer.GetComponent<playerControl>();
			thePlayerController.ID = playerIndex;
			thePlayer.tag = "Player "+playerIndex;
			thePlayerController.primarySelected = true;	//we're going to use a primary weapon variable to handle whether the primary or secondary weapon shows up.
			thePlayerController.weaponSelection = Random.Range(1,3);
			
			//variables changing within the child item
			playerText playerTextController = thePlayer.GetComponentInChildren<playerText>();
			playerTextController.ptID = playerIndex;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		PlayerConfirmation();
		RestartGame();
	}
	
	void PlayerConfirmation(){
		if (Input.GetButtonUp("Start_1") || Input.GetButtonUp("Start_2")
				|| Input.GetButtonUp("Start_3") || Input.GetButtonUp("Start_4")){
			readyConfirmation = true;
		}
	}
	
	void RestartGame(){
		if (readyConfirmation == true){
			StartCoroutine("loadMenu", 2.0f);	//uses a delay before going back to the options menu.
		}
	}
	
	IEnumerator loadMenu(float delay){
		yield return new WaitForSeconds(delay);
		gameLogicControl.ResetStats();
		Application.LoadLevel("gameOptions");
		StopCoroutine("loadMenu");
	}
}
