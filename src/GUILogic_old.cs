/*
 * Shows one player's heads-up line through the GUIText component on this object. Awake caches the
 * GameLogic from gameLogicLocation. Each frame, Update calls selectTextType, which picks a line by
 * playerGUItype: either the weapon name and rounds left of the player tagged "Player N", or that
 * player's score in that player's color. positionGUIText sets a fixed slot for the label from the
 * player number and line type.
 */
using UnityEngine;

public class GUILogic_old : MonoBehaviour {
	public int playerGUInumber;
	/// <summary>
	/// 1 selects the weapon line and 2 the score line. Other values leave the text untouched.
	/// </summary>
	public int playerGUItype;
	public string playerWeapon;
	public string playerAmmo;
	Transform myTransform;
	public GameObject gameLogicLocation;
	GameLogic gameLogicManager;
	
	void Awake(){
		myTransform = transform;
		
		gameLogicManager = gameLogicLocation.GetComponent<GameLogic>();
		Debug.Log("GUILogic.cs: GetComponent<GameLogic>() successful");
	}
	
	// Update is called once per frame
	void Update () {
		selectTextType();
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
		GameObject playerObjRef = GameObject.FindGameObjectWithTag("Player " + playerGUInumber);
		
		// With the primary selected, weaponSelection 1 shows BURST with burstMagRoundsLeft and 2
		// shows SNIPER with sniperRoundsLeft. A selected secondary shows PISTOL. Any other primary
		// selection keeps the previous strings.
		if (playerObjRef.GetComponent<playerControl>().weaponSelection == 1 && playerObjRef.GetComponent<playerControl>().primarySelected == true){
			playerWeapon = "BURST";
			playerAmmo = playerObjRef.GetComponent<playerControl>().burstMagRoundsLeft.ToString();
		}
		else if (playerObjRef.GetComponent<playerControl>().weaponSelection == 2 && playerObjRef.GetComponent<playerControl>().primarySelected == true){
			playerWeapon = "SNIPER";
			playerAmmo = playerObjRef.GetComponent<playerControl>().sniperRoundsLeft.ToString();
		}
		else if (playerObjRef.GetComponent<playerControl>().primarySelected == false){
			playerWeapon = "PISTOL";
			playerAmmo = playerObjRef.GetComponent<playerControl>().pistolRoundsLeft.ToString();
		}

		guiText.text = playerWeapon + "   " + playerAmmo.ToString();
	}
	
	public void lowerText(){
		
		GameObject playerObjRef = GameObject.FindGameObjectWithTag("Player " + playerGUInumber);
		
		if (playerGUInumber == 1){
			// Colors are fixed per player: green, red, yellow and blue for 1 to 4, applied through
			// the text's material.
			guiText.material.color = Color.green;
			guiText.text = "P1   " + gameLogicManager.scoreP1.ToString();
		}
		else if (playerGUInumber == 2){
			guiText.material.color = Color.red;
			guiText.text = "P2   " + gameLogicManager.scoreP2.ToString();
		}
		else if (playerGUInumber == 3){
			guiText.material.color = Color.yellow;
			guiText.text = "P3   " + gameLogicManager.scoreP3.ToString();
		}
		else if (playerGUInumber == 4){
			guiText.material.color = Color.blue;
			guiText.text = "P4   " + gameLogicManager.scoreP4.ToString();
		}
		else if (playerObjRef == null){
			Debug.Log("Woops, no player found for lowerText");
		}
	}
	
	public void positionGUIText(){
		
		// GUIText positions are fractions of the screen. x steps by 0.25 per player (0.02, 0.27,
		// 0.52, 0.77), and y is 0.16 for the weapon line and 0.09 for the score line.
		if (playerGUInumber == 1 && playerGUItype == 1){
			transform.position = new Vector3(0.02f, 0.16f, 0.0f);
		}
		else if (playerGUInumber == 1 && playerGUItype == 2){
			transform.position = new Vector3(0.02f, 0.09f, 0.0f);
		}
		
		if (playerGUInumber == 2 && playerGUItype == 1){
			transform.position = new Vector3(0.27f, 0.16f, 0.0f);
		}
		else if (playerGUInumber == 2 && playerGUItype == 2){
			transform.position = new Vector3(0.27f, 0.09f, 0.0f);
		}
		
		if (playerGUInumber == 3 && playerGUItype == 1){
			transform.position = new Vector3(0.52f, 0.16f, 0.0f);
		}
		else if (playerGUInumber == 3 && playerGUItype == 2){
			transform.position = new Vector3(0.52f, 0.09f, 0.0f);
		}
		
		if (playerGUInumber == 4 && playerGUItype == 1){
			transform.position = new Vector3(0.77f, 0.16f, 0.0f);
		}
		else if (playerGUInumber == 4 && playerGUItype == 2){
			transform.position = new Vector3(0.77f, 0.09f, 0.0f);
		}
		
	}
}
