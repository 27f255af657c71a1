using UnityEngine;

public class varHandlerProj : MonoBehaviour {

	public float vBurstDamage;
	public float vPistolDamage;
	public float vSniperDamage;
	public float vKnifeDamage;
	public float vBurstBulletSpeed;
	public float vPistolBulletSpeed;
	public float vSniperBulletSpeed;
	public float vKnifeSpeed;
	public float vBurstRate;
	public float vBurstDelay;
	public float vBurstReload;
	public float vPistolRate;
	public float vPistolReload;
	public float vSniperRate;
	public float vKnifeRate;

	//Bullet life
	public float bulletLife;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
