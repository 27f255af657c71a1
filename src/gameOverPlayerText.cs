/*
 * Caches GameLogic in Awake and the attached text mesh in Start, then commits the mesh every frame
 * without setting its text.
 */
using UnityEngine;

public class gameOverPlayerText : MonoBehaviour {
	private int tplayerNumber;
	public GameObject gameLogicLocation;
	private GameLogic gameLogicManager;
	private tk2dTextMesh textMesh;

	void Awake(){
		// Awake runs before Start, so numOfPlayers can be read there.
		gameLogicManager = gameLogicLocation.GetComponent<GameLogic>();
		Debug.Log("gameOverPlayerText.cs: GetComponent<GameLogic>() successful");
	}
	// Use this for initialization
	void Start () {
		textMesh = GetComponent<tk2dTextMesh>();
		for (int textPlayerIndex = 1; textPlayerIndex <= gameLogicManager.numOfPlayers; textPlayerIndex++){
		}
		
	}
	
	// Update is called once per frame
	void Update () { 
		textMesh.Commit();
	}
}
