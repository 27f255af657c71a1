/*
 * Hides this object's renderer at start. Once TitleScreen_N.nerfHasLowered is set, shows it after
 * a one-second delay.
 */
using UnityEngine;
using System.Collections;

public class TitleScreen_A : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		gameObject.renderer.enabled = false;	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (TitleScreen_N.nerfHasLowered)
			{
				// While the flag is true, this starts another one-second coroutine on every frame.
				// The first one to finish shows the renderer.
				StartCoroutine("ShamelessDelay", 1f);
			}
	}
		private IEnumerator ShamelessDelay(float delay)
	{
		yield return new WaitForSeconds(delay);
		
		gameObject.renderer.enabled = true;
		StopCoroutine("ShamelessDelay");		
	}
	
	public float flickerTime;
	
	/// <summary>
	/// Waits delay seconds, resets flickerTime to zero and shows the renderer.
	/// </summary>
	private IEnumerator ShamelessDelay2(float delay)
	{
		yield return new WaitForSeconds(delay);
		
		flickerTime = 0;		
		gameObject.renderer.enabled = true;
		StopCoroutine("ShamelessDelay2");		
	}
}
