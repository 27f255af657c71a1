/*
 * Keeps one tk2dTextMesh label up to date for one player. Awake caches the GameLogic on
 * gameLogicLocation and the text mesh. Each frame, Update runs selectTextType, which picks a line
 * by playerGUItype: either the weapon and ammo of the object tagged "Player N", or that player's
 * score in a fixed color. Update then commits the mesh. When called, positionGUIText places the
 * label on a four-column, two-row grid.
 */
using UnityEngine;

public class GUILogic : MonoBehaviour {
	/// <summary>
	/// Which player this label follows, 1 to 4. It builds the "Player N" tag and picks the score,
	/// color and column.
	/// </summary>
	public int playerGUInumber;
	/// <summary>
	/// 1 is the weapon line and 2 is the score line. Any other value leaves the text as it was.
	/// </summary>
	public int playerGUItype;
	public string playerWeapon;
	public string playerAmmo;
	Transform myTransform;
	public GameObject gameLogicLocation;
	GameLogic gameLogicManager;

	private tk2dTextMesh textMesh;
	

	void Awake(){
		myTransform = transform;

		// gameLogicLocation must be set before Awake, since the score line reads scoreP1 to
		// scoreP4 from this component.
		gameLogicManager = gameLogicLocation.GetComponent<GameLogic>();
		Debug.Log("GUILogic.cs: GetComponent<GameLogic>() successful");

		textMesh = GetComponent<tk2dTextMesh>();
	}

	// Update is called once per frame
	void Update () {
		selectTextType();
		// Commit pushes the text and color set this frame into the mesh.
		textMesh.Commit();
	}

	public void selectTextType() {

		if(playerGUItype == 1){
			upperText();
		}
		else if (playerGUItype == 2){
			lowerText();
		}
	}

	public void upperText(){
		upperTextWeaponDisplay();
	}

	public void upperTextWeaponDisplay(){
		// The player is looked up by tag every frame, e.g. playerGUInumber 3 searches for "Player
		// 3".
		GameObject playerObjRef = GameObject.FindGameObjectWithTag("Player " + playerGUInumber);

		// If the primary is selected but weaponSelection is neither 1 nor 2, no branch runs and
		// the last weapon and ammo strings are shown again.
		if (playerObjRef.GetComponent<playerControl>().weaponSelection == 1 && playerObjRef.GetComponent<playerControl>().primarySelected == true){
			playerWeapon = "AR16 SP";
			playerAmmo = playerObjRef.GetComponent<playerControl>().burstMagRoundsLeft.ToString();
		}
		else if (playerObjRef.GetComponent<playerControl>().weaponSelection == 2 && playerObjRef.GetComponent<playerControl>().primarySelected == true){
			playerWeapon = "FNOP";
			playerAmmo = playerObjRef.GetComponent<playerControl>().sniperRoundsLeft.ToString();
		}
		else if (playerObjRef.GetComponent<playerControl>().primarySelected == false){
			playerWeapon = "DBAGEL";
			playerAmmo = playerObjRef.GetComponent<playerControl>().pistolRoundsLeft.ToString();
		}

		textMesh.text = playerWeapon + "   " + playerAmmo.ToString();
	}

	public void lowerText(){

		GameObject playerObjRef = GameObject.FindGameObjectWithTag("Player " + playerGUInumber);

		if (playerGUInumber == 1){
			textMesh.color = Color.green;
			textMesh.text = "P1   " + gameLogicManager.scoreP1.ToString();
			textMesh.Commit();
		}
		else if (playerGUInumber == 2){
			textMesh.color = Color.red;
			textMesh.text = "P2   " + gameLogicManager.scoreP2.ToString();
			textMesh.Commit();
		}
		else if (playerGUInumber == 3){
			textMesh.color = Color.yellow;
			textMesh.text = "P3   " + gameLogicManager.scoreP3.ToString();
			textMesh.Commit();
		}
		else if (playerGUInumber == 4){
			textMesh.color = Color.blue;
			textMesh.text = "P4   " + gameLogicManager.scoreP4.ToString();
			textMesh.Commit();
		}
		else if (playerObjRef == null){
			Debug.Log("Woops, no player found for lowerText");
		}
	}

	public void positionGUIText(){

		// Player number picks the column (x -16, -7, 1, 10) and type picks the row (y -6 upper, -7
		// lower), so player 2's score line sits at (-7, -7, 0).
		if (playerGUInumber == 1 && playerGUItype == 1){
			transform.position = new Vector3(-16.0f, -6.0f, 0.0f);
			textMesh.Commit();
		}
		else if (playerGUInumber == 1 && playerGUItype == 2){
			transform.position = new Vector3(-16.0f, -7.0f, 0.0f);
			textMesh.Commit();
		}

		if (playerGUInumber == 2 && playerGUItype == 1){
			transform.position = new Vector3(-7.0f, -6.0f, 0.0f);
			textMesh.Commit();
		}
		else if (playerGUInumber == 2 && playerGUItype == 2){
			transform.position = new Vector3(-7.0f, -7.0f, 0.0f);
			textMesh.Commit();
		}

		if (playerGUInumber == 3 && playerGUItype == 1){
			transform.position = new Vector3(1.0f, -6.0f, 0.0f);
			textMesh.Commit();
		}
		else if (playerGUInumber == 3 && playerGUItype == 2){
			transform.position = new Vector3(1.0f, -7.0f, 0.0f);
			textMesh.Commit();
		}

		if (playerGUInumber == 4 && playerGUItype == 1){
			transform.position = new Vector3(10.0f, -6.0f, 0.0f);
			textMesh.Commit();
		}
		else if (playerGUInumber == 4 && playerGUItype == 2){
			transform.position = new Vector3(10.0f, -7.0f, 0.0f);
			textMesh.Commit();
		}

	}
}
