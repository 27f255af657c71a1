using UnityEngine;
using System.Collections;

public class sniperPickup : MonoBehaviour {
	private Transform myTransform;
	private float xPos;
	private float yPos;
	private float zPos;
	public int pickupRespawnTime;
	
	public GameObject playerControlLocation;	//this isnt' needed!
	private playerControl playerManager;
	private playerControl playerPassThrough; //this atm is allowing the logic script to know when the player object is passing through, while also passing through her playercontrol shit.

	void Awake(){
		playerManager = playerControlLocation.GetComponent<playerControl>();
		Debug.Log("sniperPickup.cs: GetComponent<playerControl>() successful");
	}
	// Use this for initialization
	void Start () {
		myTransform = transform;
		xPos = myTransform.localPosition.x;
		yPos = myTransform.localPosition.y;
		zPos = myTransform.localPosition.z;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter(Collider passingPlayer){
		playerPassThrough = passingPlayer.GetComponent<playerControl>();
		if (playerPassThrough == null){
			return;
		}
		Debug.Log(playerPassThrough.tag);
		if (playerPassThrough.tag == "Player " + playerPassThrough.ID){
			playerPassThrough.weaponSelection = 2;
			playerPassThrough.primarySelected = true;
			playerPassThrough.sniperRoundsLeft = 8f;
			
			StartCoroutine("AmmoRespawn", pickupRespawnTime);
		}
	}
	
	IEnumerator AmmoRespawn(int respawnTimer){
		myTransform.position = new Vector3(-50, -50, 0);	//just out of the way of the level to make sure no one can actually go after and get it while this happens
		yield return new WaitForSeconds(respawnTimer);
		myTransform.localPosition = new Vector3(xPos, yPos, zPos);
		StopCoroutine("AmmoRespawn");
	}
}
