// optionsScoreLimit.cs
// Score Limit Selection Screen UI
//
// updates the textMesh with the correct scoreLimit every frame, allows for a visual update
// showing each digit change.

using UnityEngine;

public class optionsScoreLimit : MonoBehaviour {

	public bool IsSelected;

	public GameObject gameLogicLocation;
	private GameLogic gameLogicManager;
	
	public GameObject optionSelectLocation;
	private optionsSelectionHandler oshLocationManager;

	// references the Text Mesh component of parent gameobject in Unity Scene,
	// sets it to the score limit UI element from GameLogic
	private tk2dTextMesh textMesh;
	
	void Awake(){
		gameLogicManager = gameLogicLocation.GetComponent<GameLogic>();
		Debug.Log ("optionsScoreLimit.cs: GetComponent<GameLogic>() successful");
		
		oshLocationManager = optionSelectLocation.GetComponent<optionsSelectionHandler>();
	}
	
	void Start () {
		textMesh = GetComponent<tk2dTextMesh> ();
	}
	
	void Update () {
		// Only 2 selects and only values below 2 deselect, so a selectionNav above 2 keeps
		// whatever highlight was last set.
		if(oshLocationManager.selectionNav == 2){
			IsSelected = true;
		}
		else if(oshLocationManager.selectionNav < 2){
			IsSelected = false;
		}
		textMesh.text = (gameLogicManager.scoreLimit.ToString ());
		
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
			textMesh.color = Color.gray;
		}
	}
}
