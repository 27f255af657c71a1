/*
 * Flies one burst-rifle bullet sideways and applies its hit effects. Speed, damage and lifetime
 * come from the varHandlerProj on projectileVarHandlerLocation. Awake starts the lifetime timer,
 * and Start builds one child AudioSource per clip and flips the sprite to match bulletFiresRight.
 * A trigger hit on another player cuts health and records the shooter, while environment hits only
 * play a sound. Each hit parks the bullet at (100,100,100) until the timer destroys it.
 */
using UnityEngine;
using System.Collections;

public class burstProj : MonoBehaviour {
	private Transform myTransform;
	public int playerID;
	public bool bulletFiresRight;
	public bool addedScore;
	public float bulletSpeed;
	private playerControl playerManager;
	private playerControl playerHit;
	private GameLogic gameLogicManager;
	private varHandlerProj projectileManager;
	public GameObject playerControlLocation;
	public GameObject projectileVarHandlerLocation;
	public GameObject gameLogicLocation;
	public GameObject bloodPrefabLocation;
	public AudioClip[] Clips;
	private AudioSource[] audioSources;

	private tk2dSprite burstSprite;

	void Awake(){
		playerManager = playerControlLocation.GetComponent<playerControl>();
		Debug.Log("burstProj.cs: GetComponent<playerControl>() successful");

		projectileManager = projectileVarHandlerLocation.GetComponent<varHandlerProj>();
		Debug.Log("burstProj.cs: GetComponent<varHandlerProj>() successful");


		myTransform = transform;

		// Awake runs during Instantiate, so the lifetime countdown starts at spawn.
		StartCoroutine("DestroyBullet", projectileManager.bulletLife);
	}

	void Start(){
		//Add AudioSources dynamically for the particle impacts
		audioSources = new AudioSource[(Clips.Length)];
		// Clip order matters: index 0 plays on a player hit, 1 on Env and 2 on Env2, so those
		// paths need at least three clips.
		for (int i = 0; i < Clips.Length; i++) {
			GameObject tempAudioOwner = new GameObject("Player");
			tempAudioOwner.transform.parent = gameObject.transform;
			audioSources[i] = tempAudioOwner.AddComponent("AudioSource") as AudioSource;
			audioSources[i].clip = Clips[i];
		}
		
		burstSprite = GetComponent<tk2dSprite>();
		// The flip is set once here, so the spawner must set bulletFiresRight before Start. Later
		// changes still reverse movement but not the sprite.
		SpriteDirection();
	}

	// Update is called once per frame
	void Update(){
		bulletStats();
	}

	void SpriteDirection(){
		if(bulletFiresRight){
			burstSprite.FlipX = false;
		}
		else if (!bulletFiresRight){
			burstSprite.FlipX = true;
		}
	}

	void bulletStats(){
		// Speed is per second, e.g. vBurstBulletSpeed 20 in a 0.02 s frame moves 0.4 units along
		// the bullet's local x axis.
		float movement = projectileManager.vBurstBulletSpeed * Time.deltaTime;
		if (bulletFiresRight){
			myTransform.Translate(Vector3.right * movement);
		}
		else if (!bulletFiresRight) {
			myTransform.Translate(Vector3.left * movement);
		}
	}

	void OnTriggerEnter (Collider firedObject){
		playerHit = firedObject.GetComponent<playerControl>();
		// Ignores objects without playerControl and the shooter, whose tag is "Player " +
		// playerID.
		if (playerHit != null && playerHit.tag != ("Player " + playerID))
		{
			playerHit = firedObject.GetComponent<playerControl>();
			
			// Damage applies only if the target's tag matches its own ID, e.g. ID 3 needs the tag
			// "Player 3".
			if(playerHit.tag == ("Player " + playerHit.ID)){
				Vector3 explostionPos = new Vector3(myTransform.localPosition.x, myTransform.localPosition.y, myTransform.localPosition.z);
				firedObject.GetComponent<playerControl>().lastShotBy = playerID;
				firedObject.GetComponent<playerControl>().playerHealth = firedObject.GetComponent<playerControl>().playerHealth - projectileManager.vBurstDamage;
				
				Debug.Log("Player: " + playerID + " Shot: " + playerHit.ID);
				// Particle Explosion
				audioSources[0].Play();
				Instantiate(bloodPrefabLocation, explostionPos, Quaternion.identity);

				myTransform.position = new Vector3(100,100,100);
			}
		}
		if(firedObject.tag == "Env"){
			Debug.Log("It's hit the enviroment");
			audioSources[1].Play();
			myTransform.position = new Vector3(100,100,100);
		}
		if(firedObject.tag == "Env2"){
			Debug.Log("Container Strike");
			audioSources[2].Play();
			myTransform.position = new Vector3(100,100,100);
		}
	}

	IEnumerator DestroyBullet(float delay){
		yield return new WaitForSeconds(projectileManager.bulletLife);
		Destroy(gameObject);
		StopCoroutine("DestroyBullet");
	}
}
