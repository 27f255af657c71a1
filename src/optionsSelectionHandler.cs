using UnityEngine;
using System.Collections;

public class optionsSelectionHandler : MonoBehaviour {

	public bool hasNavved;
	public bool ready;
	public int playerControlID;
	public int selectionNav;
	public GameObject gameLogicLocation;
	private GameLogic gameLogicManager;
	public GameObject scoreLimitTextLocation;
	private optionsScoreLimit scoreLimitTextManager;
	public GameObject playerNumTextLocation;
	private optionsPlayerCount playerNumTextManager;
	public float countdown = 5.0f;
	
	
	void Awake(){
		gameLogicManager = gameLogicLocation.GetComponent<GameLogic>();
		Debug.Log("optionsSelectionHandler.cs: GetComponent<GameLogic>() successful");
		scoreLimitTextManager = scoreLimitTextLocation.GetComponent<optionsScoreLimit>();
		playerNumTextManager = playerNumTextLocation.GetComponent<optionsPlayerCount>();
	}
	
	void Update(){
		playerIDHandler();
		selectOption();
	    selectOptionToEdit();
		playerReadyToggle();
		readiedLoader();
		titleScreenLoader();
	}
	
	void playerIDHandler(){
		//we grab the player ID of which one has pressed a button
		
		if (Input.GetButtonUp("Start_1")){
			playerControlID = 1;
		}
		if (Input.GetButtonUp("Start_2")){
			playerControlID = 2;
		}
		if (Input.GetButtonUp("Start_3")){
			playerControlID = 3;
		}
		if (Input.GetButtonUp("Start_4")){
			playerControlID = 4;
		}
	}
	
	void selectOption(){
	//this is the main logic driver, but only allows for setting scoreLimitAdjust() or playerCountAdjust().  Nothing else.
		
		if (selectionNav == 1){
			playerCountAdjust();
		}
		if (selectionNav == 2){
			scoreLimitAdjust();
		}
	}
	
	void selectOptionToEdit(){
		//this grabs inputs for navigating between what is currently being selected
		float axisLimit = .1f;
		if (Input.GetAxis("L_YAxis_" + playerControlID) > axisLimit && !hasNavved){
			StopCoroutine("selectionDelay");	//this is to disable the rate of navigating the options, so we're not buzzing through the options too quickly.
			selectionNav++;
			StartCoroutine("selectionDelay", .5f);
		}
		else if (Input.GetAxis("L_YAxis_" + playerControlID) < -axisLimit && !hasNavved){
			StopCoroutine("selectionDelay");
			selectionNav--;
			StartCoroutine("selectionDelay", .5f);
		}
		if (selectionNav > 2){	//use this if we add further options.
			selectionNav = 2;
		}
		else if (selectionNav < 1){
			selectionNav = 1;
		}
	}
	
	void scoreLimitAdjust(){
	//this grabs input for adjusting the scoreLimit
		playerNumTextManager.IsSelected = false;	//this is also allowing us to use both sets of code for grabbing specific information
		scoreLimitTextManager.IsSelected = true;
		
		float axisLimit = .1f;
		if (Input.GetAxis("L_XAxis_" + playerControlID) < -axisLimit && !hasNavved){
			StopCoroutine("selectionDelay");
			if (gameLogicManager.scoreLimit > gameLogicManager.killScoreVar){	//this is so that it's impossible to fall to having a zero score limit.
				gameLogicManager.scoreLimit = gameLogicManager.scoreLimit - gameLogicManager.killScoreVar;	//subtracting by the kill score
			}
			StartCoroutine("selectionDelay", .25f);
		}
		else if (Input.GetAxis("L_XAxis_" + playerControlID) > axisLimit && !hasNavved){
			StopCoroutine("selectionDelay");
			gameLogicManager.scoreLimit = gameLogicManager.scoreLimit + gameLogicManager.killScoreVar;	//adding by the kill score
			StartCoroutine("selectionDelay", .25f);
		}
	}
	
	void playerCountAdjust(){
	//this grabs input for the player count, between 2-4
		playerNumTextManager.IsSelected = true;	//see function scoreLimitAdjust(), and the comment above on what this does.
		scoreLimitTextManager.IsSelected = false;
		
		float axisLimit = .1f;
		if (Input.GetAxis("L_XAxis_" + playerControlID) < -axisLimit && !hasNavved){
			if (gameLogicManager.numOfPlayers > 2){
				gameLogicManager.numOfPlayers--;
			}
			StartCoroutine("selectionDelay", .5f);
		}
		else if (Input.GetAxis("L_XAxis_" + playerControlID) > axisLimit && !hasNavved){
			if (gameLogicManager.numOfPlayers < 4){
				gameLogicManager.numOfPlayers++;
			}
			StartCoroutine("selectionDelay", .5f);
		}
		
	}
	
	void playerReadyToggle(){
	//this grabs input for any of the players using the master switch.
		if (Input.GetButtonUp("A_" + 1) || Input.GetButtonUp("A_" + 2)
				|| Input.GetButtonUp("A_" + 3) || Input.GetButtonUp("A_" + 4)){
			ready = !ready;
		}
	}
	
	void readiedLoader(){
	//this checks to see if the level should start to load by counting down the time between readiness confirmations
		if (ready){
			countdown -= Time.deltaTime;
		}
		else if (!ready){
			countdown = 5.0f;
		}
		if (countdown < 0){
			Application.LoadLevel("rearPlenty");
		}
	}
	
	void titleScreenLoader(){
	//this loads the title screen, but only if the player who started the game decides to bring them back.  This asserts the playerid as well.
		if (Input.GetButtonUp("B_"+playerControlID)){
			Application.LoadLevel("titleScreen");
		}
	}
	
	IEnumerator selectionDelay(float delay){
	//this is for the amount of time that the navigation and changing stuff is active.
		hasNavved = true;
		yield return new WaitForSeconds(delay);
		hasNavved = false;
		StopCoroutine("selectionDelay");
	}
}
