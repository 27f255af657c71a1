/*
 * Caches the linked object's playerControl in Awake, but Start and Update have empty bodies, so it
 * changes nothing each frame.
 */
using UnityEngine;

public class playerSpriteHandler : MonoBehaviour {
	public GameObject playerControlLocation;
	
	private tk2dSpriteAnimator playerSprite;
	private playerControl playerManager;
	
	private void Awake(){
		playerManager = playerControlLocation.GetComponent<playerControl>();
		Debug.Log("playerSpriteHandler.cs: GetComponent<playerControl>() successful");
	}
	
	private void Start () {
	}
	
	// Update is called once per frame
	private void Update () {
		
	}
}
