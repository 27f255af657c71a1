// optionsPlayerCount.cs
// Player Selection Screen UI
//
// updates the textMesh with the correct numOfPlayers every frame, allows for a visual update showing
//each digit change.

using UnityEngine;

public class optionsPlayerCount : MonoBehaviour {

	public bool IsSelected;

	public GameObject gameLogicLocation;
	private GameLogic gameLogicManager;

	public GameObject optionSelectLocation;
	private optionsSelectionHandler oshLocationManager;

	// references the Text Mesh component of parent gameobject in Unity Scene,
	// sets it to the player count UI element from GameLogic
	private tk2dTextMesh textMesh;
	
	void Awake(){
		gameLogicManager = gameLogicLocation.GetComponent<GameLogic>();
		Debug.Log ("optionsPlayerCount.cs: GetComponent<GameLogic>() successful");

		oshLocationManager = optionSelectLocation.GetComponent<optionsSelectionHandler>();
	}

	void Start () {
		textMesh = GetComponent<tk2dTextMesh> ();
	}

	void Update () {

		// Only 1 selects and only values above 1 deselect, so a selectionNav below 1 keeps
		// whatever highlight was last set.
		if(oshLocationManager.selectionNav == 1){
			IsSelected = true;
		}
		else if(oshLocationManager.selectionNav > 1){
			IsSelected = false;
		}
		textMesh.text = (gameLogicManager.numOfPlayers.ToString ());

		highlightHandler ();

		// Commit runs after both the text and the colour are set, so the mesh is rebuilt once with
		// both changes.
		textMesh.Commit();
	}



	public void highlightHandler(){

		if(IsSelected){
			textMesh.color = Color.white;
		}
		else if(!IsSelected){
			textMesh.color = Color.grey;
		}
	}

}
