/*
 * Keeps one player's text label in step with the game. It copies the player's ID at Start, pulls
 * that player's score from GameLogic each frame, shows the score only while roundOver is set, and
 * tints the label by ID.
 */
using UnityEngine;
using System.Collections;

public class playerText : MonoBehaviour {
	
	public int ptID;
	public int ptScore;
	
	private playerControl playerManager;
	
	public GameObject playerControlLocation;
	public GameObject gameLogicLocation;
	
	private GameLogic gameLogicManager;
	private tk2dTextMesh textMesh;
	
	private void Awake(){
		playerManager = playerControlLocation.GetComponent<playerControl>();
		Debug.Log("playerText.cs: GetComponent<playerControl>() successful");
		gameLogicManager = gameLogicLocation.GetComponent<GameLogic>();
	}
	
	// Use this for initialization
	private void Start () {
		textMesh = GetComponent<tk2dTextMesh>();
		// Copied once, so a later change to the player's ID is not reflected in the label.
		ptID = playerManager.ID;
	}
	
	// Update is called once per frame
	private void Update () {
		// The score is read before the text is built, so the round-over label shows this frame's
		// value.
		playerTextSelect();
		if (gameLogicManager.roundOver){
			textMesh.text = "P" + ptID + "\n" + ptScore;
		}
		else if (!gameLogicManager.roundOver){
			textMesh.text = "P" + ptID;
		}
		// Commit pushes the new text to the mesh; without it the label would not update.
		textMesh.Commit();
		colourHandler();
	}
	
	/// <summary>
	/// IDs outside 1 to 4 leave ptScore unchanged.
	/// </summary>
	public void playerTextSelect () {
		if (ptID == 1){
			ptScore = gameLogicLocation.GetComponent<GameLogic>().scoreP1;
		}
		else if (ptID == 2){
			ptScore = gameLogicLocation.GetComponent<GameLogic>().scoreP2;
		}
		else if (ptID == 3){
			ptScore = gameLogicLocation.GetComponent<GameLogic>().scoreP3;
		}
		else if (ptID == 4){
			ptScore = gameLogicLocation.GetComponent<GameLogic>().scoreP4;
		}
	}
		
	
	private void colourHandler () {
		if (playerManager.ID == 1){
			textMesh.color = Color.green;
		}
		else if (playerManager.ID == 2){
			textMesh.color = Color.red;
		}
		else if (playerManager.ID == 3){
			textMesh.color = Color.yellow;
		}
		else if (playerManager.ID == 4){
			// Only player 4's colour depends on roundOver: blue during play, cyan after.
			if (!gameLogicManager.roundOver){
				textMesh.color = Color.blue;
			}
			else if (gameLogicManager.roundOver){
				textMesh.color = Color.cyan;
			}
		}
	}
	
	/// <summary>
	/// Waits delay seconds, then disables this object's renderer, hiding the label.
	/// </summary>
	private IEnumerator disappear (float delay) {
		yield return new WaitForSeconds(delay);
		gameObject.renderer.enabled = false;
		
	}
	
}
