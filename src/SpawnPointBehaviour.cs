using UnityEngine;

public class SpawnPointBehaviour : MonoBehaviour {

	public int spawnPointID; //Tag is set to the spawnPointID from the designer
	public float spawnPosX;
	public float spawnPosY;
	public float spawnPosZ;
	public bool startRoundSpawn;
	
	// Use this for initialization
	void Start () {

		gameObject.transform.tag = "SpawnPoint" + spawnPointID;

		spawnPosX = transform.localPosition.x;
		spawnPosY = transform.localPosition.y;
		spawnPosZ = transform.localPosition.z;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
