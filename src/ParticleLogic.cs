using UnityEngine;

public class ParticleLogic : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (particleSystem.IsAlive() == false){
			Destroy(gameObject);
		}
	}
}
