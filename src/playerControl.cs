using UnityEngine;
using System.Collections;

/// <summary>
/// One per player. ID (1 to 4) selects the gamepad input axes, the "Player N" tag, the start spawn
/// point and which score a kill credits.
/// </summary>
public class playerControl : MonoBehaviour {
	
	public int ID;
	//Gravity variables
	public float Gravity;
	public float TerminalVelocity;
	
	//Player movement
	public float JumpSpeed;
	public float MoveSpeed;
	public float oldMoveSpeed;
	
	public float weaponInstancePlacementX;
	public float weaponInstancePlacementY;
	
	//Player testing
	public bool hasAdded;
	public bool isDead;
	public bool hasJumped;
	public bool hasWon;
	public bool hasJumpedNonSprite;
	public bool hasCrouched;
	
	//Player action triggers
	public bool facingRight = true;
	public bool canFire = true;
	public bool canJump = true;
	public bool isCrouching;
	public bool isKnifing;
	public bool isWalking;
	
	//Player weapon prefabs
	public GameObject burstBulletPrefab;
	public GameObject pistolBulletPrefab;
	public GameObject sniperBulletPrefab;
	public GameObject knifeThingyPrefab;
	
	//Player weapon firing variables
	public float nextFireTimeBurst;
	public float burstRoundsLeft;
	public float burstMagRoundsLeft;
	
	public float nextFireTimeSniper;
	public float sniperRoundsLeft;
	
	public float nextFireTimePistol;
	public float pistolRoundsLeft;
	
	public float nextFireTimeKnife;
	
	//Player weapon status
	public int weaponSelection;
	public bool primarySelected;	
	
	private Transform myTransform;
	private tk2dSpriteAnimator walkAnim;
	
	public CharacterController CharacterController;
	public int lastShotBy;
	public int playerScore;
	public int spawnSelector = 1;
		
	public float spawnDelay;
	
	//Player spawn points
	public float pSpawnPosX;
	public float pSpawnPosY;
	public float pSpawnPosZ;
	
	//Player health
	public float playerHealth;
	
	//Player outside variable locations
	public GameObject varHandlerLocation;
	public GameObject varHandlerProjLocation;
	public GameObject gameLogicLocation;
	public GameObject spawnPointBLocation;
	public GameObject playerTextLocation;
	
	//Player move calls
	public Vector3 MoveVector { get; set; }
	
	public float VerticalVelocity { get; set; }
	
	private Vector3 prevPlacement;
	private Vector3 currPlacement;
	
	//Player sound clips
	public AudioClip[] Clips;
	private AudioSource[] audioSources;
	
	private varHandler varManager;
	private varHandlerProj varProjManager;
	private GameLogic gameLogicManager;
	private SpawnPointBehaviour spawnPointBManager;
	private playerText playerTextManager;
	
	/// <summary>
	/// Every *Location field must be set in the inspector, because each is read here without a null
	/// check.
	/// </summary>
	private void Awake() {
		CharacterController = gameObject.GetComponent( typeof( CharacterController ) ) as CharacterController;
		myTransform = transform;
		varManager = varHandlerLocation.GetComponent<varHandler>();
		Debug.Log("playerControl.cs: GetComponent<varHandler>() successful");
		varProjManager = varHandlerProjLocation.GetComponent<varHandlerProj>();
		Debug.Log("playerControl.cs: GetComponent<varHandlerProj>() successful");
		gameLogicManager = gameLogicLocation.GetComponent<GameLogic>();
		Debug.Log("playerControl.cs: GetComponent<GameLogic>() successful");
		spawnPointBManager = spawnPointBLocation.GetComponent<SpawnPointBehaviour>();
		Debug.Log("playerControl.cs: GetComponent<SpawnPointBehaviour>() successful");
		walkAnim = gameObject.GetComponent<tk2dSpriteAnimator>();
		
		Gravity = varManager.vGravity;
		TerminalVelocity = varManager.vTerminalVelocity;
		JumpSpeed = varManager.vJumpSpeed;
		MoveSpeed = varManager.vMoveSpeed;
		Debug.Log("playerControl.cs: Variables in playerControl should be set from varManager variable set");
		
		// The zero-second wait moves the spawn point lookup to a later frame instead of running it
		// inside Awake.
		StartCoroutine("StartGameSpawn",0.0f);
		
		//Sets the tag of the player GameObject to match it's player ID
		gameObject.tag = "Player " + ID;
		
		//Saves the original value of the movement speed to the oldMoveSpeed variable, used when crouching
		oldMoveSpeed = MoveSpeed;
	}
	
	private void Start () {
		// Each clip gets its own child AudioSource, so clips can play over each other. Clips[0] is
		// the sound reloadPistol plays.
		audioSources = new AudioSource[Clips.Length];
		for(int i = 0; i < Clips.Length; i++){
			GameObject go = new GameObject("Player");
			go.transform.parent = this.gameObject.transform;
			audioSources[i] = go.AddComponent("AudioSource") as AudioSource;
			audioSources[i].clip = Clips[i];
		}
	}
	
	// Update is called once per frame
	private void Update () {
		// Order matters. checkMovement saves last frame's vertical speed and clears MoveVector
		// before input adds to it, and jump sets VerticalVelocity before processMovement uses it
		// in the same frame.
		checkMovement();
		HandleActionInput();
		HandlePlayerDirection();
		processMovement();
		healthManager();
		animController();
	}

	private void checkMovement() {				
		
		//Sets variable to fix analogue player movement drifting
		float DIGITALDEADZONE = 0.1f;
		
		// Vertical speed is carried across frames here because MoveVector is rebuilt from zero
		// every frame.
		VerticalVelocity = MoveVector.y;
		MoveVector = Vector3.zero;
		
		//Movement check with analogue nub movement
		if( Input.GetAxis("L_XAxis_" + ID) > DIGITALDEADZONE || Input.GetAxis("L_XAxis_" + ID) < -DIGITALDEADZONE ) {
			MoveVector += new Vector3( Input.GetAxis("L_XAxis_" + ID), 0, 0 );
			isWalking = true;
		}
		
		if (MoveVector == Vector3.zero) {
			isWalking = false;
		}
		//Stops the player from sliding when on the ground/crouched, if they were walking before crouching or jumping
		if (oldMoveSpeed != MoveSpeed && !isCrouching){
			MoveSpeed = MoveSpeed * 2;
		}
		if (CharacterController.isGrounded && isCrouching && oldMoveSpeed == MoveSpeed){
			MoveSpeed = MoveSpeed / 2;
		}
		
		//Resets jump action state when on the ground
		if (CharacterController.isGrounded){
			hasJumped = false;
		}
		
		// Keeps the player on the z = 0 plane. This also pulls a respawning player back from the z
		// of 100 set in SpawnSelection.
		if (myTransform.position.z != 0){
			myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y, 0);
		}
	}
	
	private void HandlePlayerDirection() {
		
		//If left is pressed, player and its instantiated projecticles move to the left
		if( Input.GetAxis("L_XAxis_" + ID) < 0 ) {
			facingRight = false;
			weaponInstancePlacementX = -1.0f;
		}
		
		//If right is pressed, player and its instantiated projectiles move to the right
		if ( Input.GetAxis("L_XAxis_" + ID) > 0 ) {
			facingRight = true;
			weaponInstancePlacementX = 1.0f;
		}
	}
		
	private void HandleActionInput() {
		
		//Performs the jump action when pressed
		if( Input.GetButtonDown( "A_" + ID ) && canJump && !hasJumpedNonSprite ) {
			jump();
		}
		
		//Sets hasJumpedNonSprite to false when button is released, allowing a second jump
		if( Input.GetButtonUp("A_" + ID) && hasJumpedNonSprite){
			hasJumpedNonSprite = false;
		}
		
		//Crouching - crouching is done by simply making the player's collider half its size, also shifting the collider's center
		//to the bottom of the player, and moving the player upwards to compensate for the collider being smaller,
		//then moving it back downwards when uncrouching.
		if( Input.GetButtonDown("B_" + ID) ) {
			isCrouching = true;
			// Firing stays off until vUncrouchFireDelay seconds after B is released.
			canFire = false;
			canJump = true;
			isWalking = false;
			// Dividing by 1.6 here and multiplying on release keep the height paired: 2 becomes
			// 1.25 and returns to 2.
			CharacterController.height = CharacterController.height / 1.6f;
			CharacterController.center = new Vector3(0, -0.45f, 0);
			if (CharacterController.isGrounded){
				myTransform.position = new Vector3(myTransform.localPosition.x, myTransform.localPosition.y + (CharacterController.height / 1.6f), myTransform.localPosition.z);
			}
			if (!CharacterController.isGrounded){
				//Fast drop procedure
				VerticalVelocity = -100;
				hasCrouched = true;
			}
			Debug.Log("Player " + ID + " is crouching");
		}
		//Uncrouching
		if (Input.GetButtonUp("B_" + ID)){
			StartCoroutine("canFireDelay",varManager.vUncrouchFireDelay);
			isCrouching = false;
			isWalking = true;
			CharacterController.height = CharacterController.height * 1.6f;
			CharacterController.center = new Vector3(0, 0, 0);
			if (CharacterController.isGrounded){
				myTransform.position = new Vector3(myTransform.localPosition.x, myTransform.localPosition.y + (CharacterController.height / 2), myTransform.localPosition.z);
			}
			Debug.Log("Player " + ID + " uncrouched");
		}
		
		//Firing weapons
		if( Input.GetAxisRaw( "Triggers_" + ID ) < -0.75f && !isKnifing) {
			fire();
			Debug.Log("Player " + ID + " fired their weapon");
		}
		
		//Knife attacking
		if( Input.GetButtonDown( "RB_" + ID ) && !isCrouching) {
			knifeAttack();
			Debug.Log("Player " + ID + " melee attacked");
		}
		
		//Selecting weapons
		if (Input.GetButtonUp("Y_" + ID) && weaponSelection != 0){
			primarySelected = !primarySelected;
		}
		// Manual reload applies only to the pistol, and only when it holds fewer than its 6
		// rounds.
		if (Input.GetButtonUp("X_" + ID) && primarySelected == false && pistolRoundsLeft < 6){
			StartCoroutine("reloadPistol",0.75f);
		}
	}
		
	private void processMovement() {
		//Updates Y velocity
		MoveVector = transform.TransformDirection( MoveVector );
		
		if( MoveVector.magnitude > 1 ) {
			MoveVector = Vector3.Normalize( MoveVector );
		}
		
		// Only horizontal input is scaled by MoveSpeed; the saved vertical speed is put back
		// afterwards, so MoveSpeed never affects vertical motion.
		MoveVector *= MoveSpeed;
		MoveVector = new Vector3( MoveVector.x, VerticalVelocity, MoveVector.z );
		
		applyGravity();
		
		// When the controller's actual velocity has no vertical part while airborne, gravity is
		// applied a second time this frame.
		if (CharacterController.velocity == new Vector3(MoveVector.x, 0, MoveVector.z) && CharacterController.isGrounded == false){
			applyGravity();
		}
		
		// CharacterController.Move takes a distance, hence the multiply by Time.deltaTime.
		CharacterController.Move( MoveVector * Time.deltaTime );
	}
		
	//Applies gravity when the player is falling in a jump, by making their VerticalVelocity decrease over time
	//This method is far more simple then having the player's Y velocity use a sine/cosine wave to fall upon jumping
	//as well as having the player able to jump horizontally
	private void applyGravity() {
		//Gravity
		if( MoveVector.y > -TerminalVelocity ) {
			MoveVector = new Vector3( MoveVector.x, MoveVector.y - Gravity * Time.deltaTime, MoveVector.z );
		}
		
		//Stops player from continually accelerating downwards after they are grounded
		if( CharacterController.isGrounded ) {
			if( MoveVector.y < -100 ) {
				MoveVector = new Vector3( MoveVector.x, -100 * Time.deltaTime, MoveVector.z );
			}
		}
		
		// A rising speed above TerminalVelocity gets a second gravity step, so very fast upward
		// motion slows sooner.
		if( MoveVector.y > TerminalVelocity ) {
			MoveVector = new Vector3( MoveVector.x, MoveVector.y - Gravity * Time.deltaTime, MoveVector.z );
		}
	}

//Jump actions
	public void jump() {
		// Jumping starts only from the ground; in the air this does nothing.
		if( CharacterController.isGrounded ) {
			VerticalVelocity = JumpSpeed;
			StartCoroutine("jumpSpriteHandler",0.75f);
		}
	}
	
	//This makes the player's sprite animations switch between idle, jump, and crouch
	//A small delay is added to increase smoothness of player idle/jump sprites
	private IEnumerator jumpSpriteHandler (float delay){
		// checkMovement clears hasJumped on every grounded frame, so the delay only holds the flag
		// while still airborne.
		hasJumped = true;
		yield return new WaitForSeconds(delay);
		hasJumped = false;
		StopCoroutine("jumpSpriteHandler");
	}
	
	//Fire shenanigans
	public void fire(){
		//Fires burst guns if burst gun weapon is selected
		if (weaponSelection == 1 && primarySelected && !isCrouching && canFire){
			burstGun();
		}
		//Fires sniper rifle if sniper rifle weapon is selected
		else if(weaponSelection == 2 && primarySelected && !isCrouching && canFire){
			sniperRifle();
		}
		//Fires pistols if no primaries are selected
		else if(!primarySelected && !isCrouching && canFire){
			pistolSec();
		}
	}
		
	private IEnumerator canFireDelay (float delay){
		yield return new WaitForSeconds(delay);
		canFire = true;
		canJump = true;
		StopCoroutine("canFireDelay");
	}
	
	//Health management
	public void healthManager(){
		//If the player somehow gets below 0 health, forcibly sets their health to 0
		if (playerHealth < 0){
			playerHealth = 0;
		}
		//Forcibly moves player off screen, where they are stationary and cannot hurt anyone else, player will be respawned after a set time
		//This current method of death doesn't allow the player to move off the screen, but allows for a set time delay for invincibility or deadly status
		if (playerHealth == 0 && !gameLogicManager.roundOver){
			myTransform.position = new Vector3(150,150,0);
			// isDead lets one death start the score and respawn coroutines only once.
			if (!gameLogicManager.roundOver && !isDead){
				isDead = true;
				StartCoroutine("addScore",0f);
				spawnManager();
			}
		}
		// Surviving players are held at 100 health for as long as roundOver is set.
		if (playerHealth > 0 && gameLogicManager.roundOver){
			playerHealth = 100;
		}
	}
	
	public void animController(){
		//Walking animation
		if (isWalking && !isCrouching && !hasJumped){
			if (!walkAnim.IsPlaying("walk")){
				walkAnim.Play("walk");
				// Clearing AnimationCompleted drops any callback left from the previous clip.
				walkAnim.AnimationCompleted = null;
			}
		}
		
		//Player Idle
		else if (isWalking == false && isCrouching == false && CharacterController.isGrounded == true){
			if (!walkAnim.IsPlaying("idle")){
				walkAnim.Play("idle");
				walkAnim.AnimationCompleted = null;
			}
		}

		//Walking crouched
		else if (isWalking && isCrouching && CharacterController.isGrounded){
			if (!walkAnim.IsPlaying("walk_crouch")){
				walkAnim.Play("walk_crouch");
				walkAnim.AnimationCompleted = null;
			}
		}
		
		//Crouching animation
		else if (isWalking == false && isCrouching){
			if (!walkAnim.IsPlaying("crouch")){
				walkAnim.Play("crouch");
				walkAnim.AnimationCompleted = null;
			}
		}
		
		//Jump animation controller
		//Just plays jump animation unless player is crouched
		//If player is crouched plays crouch animation, because crouch animation refuses to play before
		//jump animation in the event they press B quickly after jumping (which is allowed at the moment)
		else if (hasJumped && CharacterController.isGrounded == false){
			if (!isCrouching){
				walkAnim.Play("jump");
				walkAnim.AnimationCompleted = null;
			}
			if (isCrouching){
				walkAnim.Play("crouch");
				walkAnim.AnimationCompleted = null;
			}
		}
			
		//Player sprite flip check
		//Horizontal sprite flip when player is moving left
		if (!facingRight){
			walkAnim.Sprite.FlipX = true;
		}
		//Horizontal sprite cancel-flip when player is moving right
		else if (facingRight){
			walkAnim.Sprite.FlipX = false;
		}
		
	}
	
	
	
	private IEnumerator addScore (float delay){
		yield return new WaitForSeconds(delay);
		// lastShotBy picks the scorer from 1 to 4; any other value credits no one.
		if (playerHealth == 0 && lastShotBy == 1 && hasAdded == false){
			gameLogicManager.scoreP1 = gameLogicManager.scoreP1 + gameLogicManager.killScoreVar;
			hasAdded = true;
		}
		if (playerHealth == 0 && lastShotBy == 2 && hasAdded == false){
			gameLogicManager.scoreP2 = gameLogicManager.scoreP2 + gameLogicManager.killScoreVar;
			hasAdded = true;
		}
		if (playerHealth == 0 && lastShotBy == 3 && hasAdded == false){
			gameLogicManager.scoreP3 = gameLogicManager.scoreP3 + gameLogicManager.killScoreVar;
			hasAdded = true;
		}
		if (playerHealth == 0 && lastShotBy == 4 && hasAdded == false){
			gameLogicManager.scoreP4 = gameLogicManager.scoreP4 + gameLogicManager.killScoreVar;
			hasAdded = true;
		}
		// The scorer keeps its own tally, and reaching the limit marks it as the winner.
		if (hasAdded){
			playerControl scorer = GameObject.FindGameObjectWithTag("Player " + lastShotBy).GetComponent<playerControl>();
			scorer.playerScore = scorer.playerScore + gameLogicManager.killScoreVar;
			if (scorer.playerScore >= gameLogicManager.scoreLimit){
				scorer.hasWon = true;
			}
		}
	}
	
	//SpawnManager
	public void spawnManager(){
		// Firing is disabled while dead; resetVars turns it back on at respawn.
		canFire = false;
		StartCoroutine("SpawnSelection",gameLogicManager.respawnTime);
	}
	
	//Occurs when the player is spawned at the start of the game
	private IEnumerator StartGameSpawn (float delay){
		yield return new WaitForSeconds(delay);
		// Needs an object tagged "SpawnPoint" + ID; the first spawn always uses the player's own
		// point.
		pSpawnPosX = GameObject.FindGameObjectWithTag("SpawnPoint" + ID).transform.position.x;
		pSpawnPosY = GameObject.FindGameObjectWithTag("SpawnPoint" + ID).transform.position.y;
		pSpawnPosZ = GameObject.FindGameObjectWithTag("SpawnPoint" + ID).transform.position.z;
		myTransform.position = new Vector3(pSpawnPosX, pSpawnPosY, pSpawnPosZ);
		resetVars();
		StopCoroutine("StartGameSpawn");
	}
	
	private IEnumerator SpawnSelection (float delay){
		myTransform.position = new Vector3(100,100,100);
		yield return new WaitForSeconds(delay);
		// spawnNumberSelector waits before choosing, so this respawn uses the current
		// spawnSelector and the new pick applies only to the next one.
		StartCoroutine("spawnNumberSelector",0f);
		pSpawnPosX = GameObject.FindGameObjectWithTag("SpawnPoint" + spawnSelector).transform.position.x;
		pSpawnPosY = GameObject.FindGameObjectWithTag("SpawnPoint" + spawnSelector).transform.position.y;
		pSpawnPosZ = GameObject.FindGameObjectWithTag("SpawnPoint" + spawnSelector).transform.position.z;
		myTransform.position = new Vector3(pSpawnPosX, pSpawnPosY, pSpawnPosZ);
		resetVars();
		StopCoroutine("SpawnSelection");
	}

	//Selects where to spawn
	private IEnumerator spawnNumberSelector(float delay){
		int prevSpawn = spawnSelector;
		
		yield return new WaitForSeconds(delay);
		
		// No random pick is made while roundStart or roundOver is set.
		if (gameLogicManager.roundStart == false && gameLogicManager.roundOver == false){
			// With int arguments Random.Range excludes the upper bound, so this picks 1 to 7, and
			// each needs a "SpawnPoint" tag.
			spawnSelector = Random.Range(1,8);
		}
		// A pick equal to the previous point moves one down, or up from point 1.
		if (spawnSelector == prevSpawn && spawnSelector > 1){
			spawnSelector -= 1;
		}
		else if (spawnSelector == prevSpawn && spawnSelector < 7){
			spawnSelector += 1;
		}
		
		StopCoroutine("spawnNumberSelector");
	}
	
	//Resets the player's variables back to their defaults
	public void resetVars(){
		canFire = true;
		playerHealth = 100;
		burstMagRoundsLeft = 0; //Reset to 0 for balance's sake
		primarySelected = false;
		weaponSelection = 0;
		// A respawn leaves only the pistol: 6 rounds, no primary, and no burst or sniper ammo.
		pistolRoundsLeft = 6;
		sniperRoundsLeft = 0;
		hasAdded = false;
		isDead = false;
		hasWon = false;
	}
	
//Weapon handlers
//Burst rifle
	public void burstGun () {
		if (canFire && burstMagRoundsLeft != 0){
			// A stale gate is pulled back to just before now so the first shot fires at once.
			// Adding the delay then gates the next one: at time 5.0 with vBurstDelay 0.5, the next
			// burst waits until about 5.5.
			if(Time.time > nextFireTimeBurst)
				nextFireTimeBurst = Time.time - Time.deltaTime;
			
			if(nextFireTimeBurst < Time.time) {
					StartCoroutine("fireBurstBullet",varProjManager.vBurstRate);
					nextFireTimeBurst += varProjManager.vBurstDelay;
			}
		}
		else if (burstMagRoundsLeft == 0){
			StartCoroutine("reloadBurst",0.75f);
		}
	}
	
	//fire handlers that just instantiate the bullet and send a little information
	//when the group has been fired
	private IEnumerator fireBurstBullet (float delay) {
		//for a burst of three shots
		for (int a = 0; a < 3; a++){
	 	Vector3 bulletPosition = new Vector3(myTransform.localPosition.x + weaponInstancePlacementX, myTransform.localPosition.y + weaponInstancePlacementY, myTransform.localPosition.z);
	 	GameObject burstProjectile = Instantiate(burstBulletPrefab, bulletPosition, Quaternion.identity) as GameObject;
	 	burstProjectile.GetComponent<burstProj>().playerID = ID;
	 	burstProjectile.GetComponent<burstProj>().bulletFiresRight = facingRight;
	 	Debug.Log("burstBullet instantiated");
		burstMagRoundsLeft -= 1;
		Debug.Log("Burst Rounds--");
		yield return new WaitForSeconds(delay);
		}
		StopCoroutine("fireBurstBullet");
 	}
	
	private IEnumerator reloadBurst (float delay){
		canFire = false;
		yield return new WaitForSeconds(delay);
		canFire = true;
		StopCoroutine("reloadBurst");
	}
	
//Sniper rifle
	public void sniperRifle () {
		if (canFire && sniperRoundsLeft != 0){
			if(Time.time > nextFireTimeSniper)
				nextFireTimeSniper = Time.time - Time.deltaTime;
		
			if(nextFireTimeSniper < Time.time) {
				StartCoroutine("fireSniperBullet",0f);
				nextFireTimeSniper += varProjManager.vSniperRate;
			}
		}
		else if (sniperRoundsLeft == 0){
			StartCoroutine("reloadSniper",0.75f);
		}
	}
	
	private IEnumerator fireSniperBullet (float delay){
		// The round is taken before the yield, so the count drops on the frame the shot is
		// triggered.
		sniperRoundsLeft -= 1;
		Debug.Log("Sniper Rounds--");
		
		yield return new WaitForSeconds(delay);
		
	 	Vector3 bulletPosition = new Vector3(myTransform.localPosition.x + weaponInstancePlacementX, myTransform.localPosition.y + weaponInstancePlacementY, myTransform.localPosition.z);
	 	Debug.Log("Vector3 bulletPosition made");
	 	GameObject sniperProjectile = Instantiate(sniperBulletPrefab, bulletPosition, Quaternion.identity) as GameObject;
	 	sniperProjectile.GetComponent<sniperProj>().playerID = ID;
	 	sniperProjectile.GetComponent<sniperProj>().bulletFiresRight = facingRight;
		StopCoroutine("fireSniperBullet");
	}
	
	private IEnumerator reloadSniper (float delay){
		canFire = false;
		yield return new WaitForSeconds(delay);
		canFire = true;
		StopCoroutine("reloadSniper");
	}
	
//Pistols
	public void pistolSec () {
		if (canFire && pistolRoundsLeft != 0){
			if(Time.time > nextFireTimePistol)
				nextFireTimePistol = Time.time - Time.deltaTime;
		
			if(nextFireTimePistol < Time.time) {
				StartCoroutine("firePistolBullet",0f);
				nextFireTimePistol += varProjManager.vPistolRate;
			}
		}
		else if (pistolRoundsLeft == 0){
			StartCoroutine("reloadPistol",0.75f);
		}
	}
	
	private IEnumerator firePistolBullet (float delay){
		// As with the sniper, the round is counted before the bullet is spawned.
		pistolRoundsLeft -= 1;
		Debug.Log("Pistol Rounds--");
		
		yield return new WaitForSeconds(delay);
		
	 	Vector3 bulletPosition = new Vector3(myTransform.localPosition.x + weaponInstancePlacementX, myTransform.localPosition.y + weaponInstancePlacementY, myTransform.localPosition.z);
	 	Debug.Log("Vector3 bulletPosition made");
	 	GameObject pistolProjectile = Instantiate(pistolBulletPrefab, bulletPosition, Quaternion.identity) as GameObject;
	 	pistolProjectile.GetComponent<pistolProj>().playerID = ID;
	 	pistolProjectile.GetComponent<pistolProj>().bulletFiresRight = facingRight;
		StopCoroutine("firePistolBullet");
	}
	
	private IEnumerator reloadPistol (float delay){
		canFire = false;
		// Needs at least one entry in Clips.
		audioSources[0].Play();
		yield return new WaitForSeconds(delay);
		// The magazine refills to 6 only after the delay, and firing stays blocked until then.
		pistolRoundsLeft = 6;
		canFire = true;
		StopCoroutine("reloadPistol");
	}
	
//Knife
	public void knifeAttack (){
		if (canFire){
			if(Time.time > nextFireTimeKnife)
				nextFireTimeKnife = Time.time - Time.deltaTime;
		
			if(nextFireTimeKnife < Time.time) {
				StartCoroutine("fireKnifeThingy",0f);
				nextFireTimeKnife += varProjManager.vKnifeRate;
			}
		}
	}
	
	private IEnumerator fireKnifeThingy (float delay){
		yield return new WaitForSeconds(delay);
		// isKnifing stays true for 0.25 seconds, which blocks firing and shows the knife arm.
		isKnifing = true;
	 	Vector3 bulletPosition = new Vector3(myTransform.localPosition.x + weaponInstancePlacementX, myTransform.localPosition.y, myTransform.localPosition.z);
	 	Debug.Log("Vector3 bulletPosition made");
	 	GameObject knifeThingy = Instantiate(knifeThingyPrefab, bulletPosition, Quaternion.identity) as GameObject;
	 	// Parented to the player so the melee hit moves with them. Unlike bullets, it gets no Y
	 	// offset.
	 	knifeThingy.transform.parent = gameObject.transform;
	 	knifeThingy.GetComponent<knifeProj>().playerID = ID;
	 	knifeThingy.GetComponent<knifeProj>().bulletFiresRight = facingRight;
	 	yield return new WaitForSeconds(0.25f);
	 	isKnifing = false;
		StopCoroutine("fireKnifeThingy");
	}
}
