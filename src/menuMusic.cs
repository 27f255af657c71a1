using UnityEngine;

public class menuMusic : MonoBehaviour 
{
	// Use this for initialization
	void Awake () 
	{
		DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
