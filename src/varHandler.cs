using UnityEngine;

/// <summary>
/// playerControl copies these values in its Awake, so later edits here do not reach a player that
/// has already woken.
/// </summary>
public class varHandler : MonoBehaviour {
	//Player
	public float vGravity;
	public float vTerminalVelocity;
	public float vJumpSpeed;
	public float vMoveSpeed;
	
	public float vUncrouchFireDelay;
	// Use this for initialization
	private void Start () {
		Debug.Log("varHandler.cs (player vars) loaded successfully");
	}
	
	// Update is called once per frame
	private void Update () {
		
	}
}
