/*
 * Each frame, mirrors this arm sprite to match the linked playerControl's facing, then picks the
 * arm sprite from that player's weapon and action flags.
 */
using UnityEngine;

public class playerSpriteArmHandler : MonoBehaviour {
	public GameObject playerControlLocation;
	
	private tk2dSprite playerSprite;
	private playerControl playerManager;
	
	private void Awake(){
		playerManager = playerControlLocation.GetComponent<playerControl>();
		Debug.Log("playerSpriteArmHandler.cs: GetComponent<playerControl>() successful");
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
		armManager();
	}
	
	/// <summary>
	/// The checks are independent and run in order, so a later match overwrites an earlier one:
	/// knifing beats crouching, which beats the weapon arm. For example, crouching while knifing
	/// shows knifeArm_ct. If primarySelected is true with any selection other than 1 or 2, nothing
	/// is set and the previous sprite stays.
	/// </summary>
	public void armManager(){
		if (playerManager.weaponSelection == 1 && playerManager.primarySelected){
			playerSprite.SetSprite("burstArm_ct");
		}
		
		if (playerManager.weaponSelection == 2 && playerManager.primarySelected){
			playerSprite.SetSprite("sniperArm_ct");
		}
		
		if (!playerManager.primarySelected){
			playerSprite.SetSprite("pistolArm_ct");
		}
		
		if (playerManager.isCrouching){
			playerSprite.SetSprite("hiddenArm");
		}
		
		if (playerManager.isKnifing){
			playerSprite.SetSprite("knifeArm_ct");
		}	
	}
}
