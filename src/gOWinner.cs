/*
 * Announces the game-over winner: Start picks the first player whose GameLogic score reached the
 * score limit, and Update writes that number into the attached text mesh each frame.
 */
using UnityEngine;

public class gOWinner : MonoBehaviour {
	
	private GameLogic gameLogicControl;
	public GameObject gameLogicLocation;
	
	private tk2dTextMesh textMesh;
	public int winner;

	void Awake(){
		gameLogicControl = gameLogicLocation.GetComponent<GameLogic>();
	}
	
	// Use this for initialization
	void Start () {
	
	textMesh = GetComponent<tk2dTextMesh>();
	
		// Checked from P1 to P4, so if several reached the limit the lowest number wins; if none
		// did, winner stays 0.
		if (gameLogicControl.scoreP1 >= gameLogicControl.scoreLimit){
			winner = 1;
		}
		else if (gameLogicControl.scoreP2 >= gameLogicControl.scoreLimit){
			winner = 2;
		}
		else if (gameLogicControl.scoreP3 >= gameLogicControl.scoreLimit){
			winner = 3;
		}
		else if (gameLogicControl.scoreP4 >= gameLogicControl.scoreLimit){
			winner = 4;
		}
			
	}
	
	// Update is called once per frame
	void Update () {
		textMesh.text = "PLAYER "+winner.ToString()+" WINS!";
		textMesh.Commit();
	
	}
}
