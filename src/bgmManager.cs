using UnityEngine;

public class bgmManager : MonoBehaviour {

	void Awake(){
		GameObject bgmPlayerCheck = GameObject.Find("menuMusic");
		
		if (bgmPlayerCheck){ 
			Destroy(bgmPlayerCheck);
		}
	}

	// Update is called once per frame
	void Update () {
	}
}
