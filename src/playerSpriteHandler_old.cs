/*
 * Each frame, mirrors this object's sprite to match the linked playerControl's facing and swaps
 * between the crouch_ct and idle_ct sprites by crouch state.
 */
using UnityEngine;

public class playerSpriteHandler_old : MonoBehaviour {
	public GameObject playerControlLocation;
	
	private tk2dSprite playerSprite;
	private playerControl playerManager;
	
	/// <summary>
	/// Update reads playerManager every frame, so playerControlLocation must hold a playerControl
	/// before play starts.
	/// </summary>
	private void Awake(){
		playerManager = playerControlLocation.GetComponent<playerControl>();
		Debug.Log("playerSpriteHandler.cs: GetComponent<playerControl>() successful");
	}
	
	private void Start () {
		playerSprite = GetComponent<tk2dSprite>();
	}
	
	// Update is called once per frame
	private void Update () {
		if (playerManager.facingRight == true) {
			playerSprite.FlipX = false;
		}
		else if (playerManager.facingRight == false) {
			playerSprite.FlipX = true;
		}
		
		if (playerManager.isCrouching){
			playerSprite.SetSprite("crouch_ct");
		}
		else if (!playerManager.isCrouching){
			playerSprite.SetSprite("idle_ct");
		}
	}
}
