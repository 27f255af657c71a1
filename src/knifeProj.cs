/*
 * Flies one thrown knife sideways and damages another player it touches. The varHandlerProj on
 * projectileVarHandlerLocation supplies vKnifeSpeed, vKnifeDamage and bulletLife. Awake starts the
 * lifetime timer, and Start adds one child AudioSource per clip and flips the sprite by
 * bulletFiresRight. Both a player hit and an Env hit park the knife at (100,100,100) rather than
 * destroying it.
 */
using UnityEngine;
using System.Collections;

public class knifeProj : MonoBehaviour {
	private Transform myTransform;
	public int playerID;
	public bool bulletFiresRight;
	public float bulletSpeed;
	private playerControl playerManager;
	private playerControl playerHit;
	private varHandlerProj projectileManager;
	public GameObject playerControlLocation;
	public GameObject projectileVarHandlerLocation;
	public GameObject bloodPrefabLocation;
	public AudioClip[] Clips;
	private AudioSource[] audioSources;

	private tk2dSprite knifeSprite;

	void Awake(){
		playerManager = playerControlLocation.GetComponent<playerControl>();
		Debug.Log("knifeProj.cs: GetComponent<playerControl>() successful");

		projectileManager = projectileVarHandlerLocation.GetComponent<varHandlerProj>();
		Debug.Log("knifeProj.cs: GetComponent<varHandlerProj>() successful");


		myTransform = transform;

		StartCoroutine("DestroyBullet", projectileManager.bulletLife);
	}

	void Start(){
		//Add AudioSources dynamically for the particle impacts
		audioSources = new AudioSource[(Clips.Length)];
		// Only index 0 is played, on a player hit, so one clip is enough here.
		for (int i = 0; i < Clips.Length; i++) {
			GameObject tempAudioOwner = new GameObject("Player");
			tempAudioOwner.transform.parent = gameObject.transform;
			audioSources[i] = tempAudioOwner.AddComponent("AudioSource") as AudioSource;
			audioSources[i].clip = Clips[i];
		}

		knifeSprite = GetComponent<tk2dSprite>();
		SpriteDirection();
	}
	
	// Update is called once per frame
	void Update(){
		bulletStats();
	}
	
	void SpriteDirection(){
		if(bulletFiresRight){
			knifeSprite.FlipX = false;
		}
		else if (!bulletFiresRight){
			knifeSprite.FlipX = true;
		}
	}
	
	void bulletStats(){
		// Distance per frame is speed times frame time, e.g. vKnifeSpeed 15 in a 0.02 s frame
		// moves 0.3 units.
		float movement = projectileManager.vKnifeSpeed * Time.deltaTime;
		if (bulletFiresRight){
			myTransform.Translate(Vector3.right * movement);
		}
		else if (!bulletFiresRight) {
			myTransform.Translate(Vector3.left * movement);
		}
	}
	
	void OnTriggerEnter (Collider firedObject){
		playerHit = firedObject.GetComponent<playerControl>();
		// The hit must carry playerControl and must not be the thrower, tagged "Player " +
		// playerID.
		if (playerHit != null && playerHit.tag != ("Player " + playerID))
		{
			playerHit = firedObject.GetComponent<playerControl>();
			
			if(playerHit.tag == ("Player " + playerHit.ID)){
				// Blood spawns at the struck player's world position, not at the knife.
				Vector3 explostionPos = new Vector3(firedObject.transform.position.x, firedObject.transform.position.y, firedObject.transform.position.z);
				Instantiate(bloodPrefabLocation, explostionPos, Quaternion.identity);
				firedObject.GetComponent<playerControl>().lastShotBy = playerID;
				firedObject.GetComponent<playerControl>().playerHealth = firedObject.GetComponent<playerControl>().playerHealth - projectileManager.vKnifeDamage;
				
				Debug.Log("Player: " + playerID + " Shot: " + playerHit.ID);
				audioSources[0].Play();
				myTransform.position = new Vector3(100,100,100);
			}
		}
		// Env hits make no sound here, and triggers with any other tag are passed through.
		if(firedObject.tag == "Env"){
			Debug.Log("It's hit the enviroment");
			myTransform.position = new Vector3(100,100,100);
		}
	}

	IEnumerator DestroyBullet(float delay){
		// Lifetime is bulletLife divided by 180, e.g. bulletLife 9 gives 0.05 seconds before the
		// knife is destroyed.
		yield return new WaitForSeconds(projectileManager.bulletLife/180);
		Destroy(gameObject);
		StopCoroutine("DestroyBullet");
	}
}
