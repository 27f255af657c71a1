using UnityEngine;
using System.Collections;

public class gmManager : MonoBehaviour {

	//gameLogicLocation.cs
	public GameObject gameLogicLocation;
	private GameLogic gameLogicManager;

	//playerTextLocation.cs
	public GameObject playerTextLocation;
	private playerText playerTextManager;

	//Sound 
	public AudioClip[] Clips;
	private AudioSource[] audioSources;

	//has it played
	private bool hasPlayed;
	private bool isPaused;

	//countdown
	private float countdown;


	//Getting Game Projects
	void Awake()
	{
		gameLogicManager = gameLogicLocation.GetComponent<GameLogic>();

	
		playerTextManager = playerTextLocation.GetComponent<playerText>();
	}

	//Called on startup

	void Start()
	{
		//loads it into the array
		audioSources = new AudioSource[Clips.Length] ;
		hasPlayed = false;
		isPaused = false;

		for (int i = 0; i < Clips.Length; i++)
		{
			//Creates a child object for each clip
			GameObject child = new GameObject("Player");
			child.transform.parent = gameObject.transform;

			//Adds Audio Sound Source Component to child
			audioSources[i] = child.AddComponent("AudioSource") as AudioSource;
			audioSources[i].clip = Clips[i];
		}
	
	}

	//called ONCE per frame
	void Update()
	{
		//Score Limit Check
		if(gameLogicManager.scoreP1 >= gameLogicManager.scoreLimit
		   || gameLogicManager.scoreP2 >= gameLogicManager.scoreLimit
		   || gameLogicManager.scoreP3 >= gameLogicManager.scoreLimit
		   || gameLogicManager.scoreP4 >= gameLogicManager.scoreLimit)
		{
			// The limit check stays true on every later frame, so this flag keeps the sound from
			// replaying.
			if(hasPlayed == false)
			{
				hasPlayed = true;
				// Needs at least one clip in Clips, or this index is out of range.
				audioSources[0].Play();
				// WaitForSeconds uses scaled time, so while paused (timeScale 0) the 2 second delay
				// does not advance.
				StartCoroutine("shamelessDelay", 2f);
			}
			
		}
		//pause game
		//Function for toggling pauses
		if(Input.GetButtonUp("Start_" + 1) || Input.GetButtonUp("Start_" + 2) || Input.GetButtonUp("Start_" + 3) || Input.GetButtonUp("Start_" + 4)){
			// GetButtonUp fires once per release, so a held Start button toggles only once.
			isPaused = !isPaused;
		}
		//Function isPaused If u want to add to GUI
		if (isPaused == true)
		{
			// Update still runs at timeScale 0, which keeps the Start buttons able to unpause.
			Time.timeScale = 0;
			AudioListener.volume = 0f;


		}
		else if	(isPaused == false)
		{
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}
	}


	void pauseManager()
	{

	}

	IEnumerator shamelessDelay(float delay)
	{
				yield return new WaitForSeconds(delay);
		
		gameLogicManager.ScoreLimiter();
		StopCoroutine("shamelessDelay");
		
		
	}



}
