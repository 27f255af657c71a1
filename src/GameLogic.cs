/*
 * Holds the round flags and the four player scores that the HUD reads. Awake zeroes the scores and
 * marks the round as started.
 */
using UnityEngine;

public class GameLogic : MonoBehaviour {

	public int scoreLimit;
	public int timeLimit;
	public int killScoreVar;
	public int numOfPlayers;
	public int respawnTime;
	public int winnerNumber;
	public int scoreP1;
	public int scoreP2;
	public int scoreP3;
	public int scoreP4;
	public bool roundStart;
	public bool roundOver;
	private playerControl playerManager;
	public GameObject playerControlLocation;

	void Awake(){

		scoreP1 = 0;
		scoreP2 = 0;
		scoreP3 = 0;
		scoreP4 = 0;

		// playerControlLocation must be assigned before Awake, since it is read here.
		playerManager = playerControlLocation.GetComponent<playerControl>();
		Debug.Log("GameLogic.cs: GetComponent<playerControl>() successful");

		roundStart = true;
		roundOver = false;
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Marks the round over, then switches to the scene named gameOver.
	/// </summary>
	public void ScoreLimiter(){
		roundOver = true;
		Application.LoadLevel("gameOver");
		Debug.Log("GAME OVER LOL");
	}

	void TimeLimiter(){
		
	}

	/// <summary>
	/// Zeroes only the scores; roundStart and roundOver keep their values.
	/// </summary>
	public void ResetStats(){

		scoreP1 = 0;
		scoreP2 = 0;
		scoreP3 = 0;
		scoreP4 = 0;
	}
}
