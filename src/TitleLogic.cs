/*
 * After TitleScreen_N.nerfHasLowered is set, releasing A on any of the four numbered controllers
 * loads the gameOptions scene one second later. Releasing B on any of them quits the application.
 */
using UnityEngine;
using System.Collections;

public class TitleLogic : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetButtonUp("A_1") && TitleScreen_N.nerfHasLowered || Input.GetButtonUp("A_2") && TitleScreen_N.nerfHasLowered || Input.GetButtonUp("A_3") && TitleScreen_N.nerfHasLowered || Input.GetButtonUp("A_4") && TitleScreen_N.nerfHasLowered)
			{
				// The coroutine is started by its string name so that
				// StopCoroutine("ShamelessDelay") can refer to it. Each release that qualifies
				// starts another timer.
				StartCoroutine("ShamelessDelay", 1f);
			}
			
		if (Input.GetButtonUp("B_1") && TitleScreen_N.nerfHasLowered || Input.GetButtonUp("B_2") && TitleScreen_N.nerfHasLowered || Input.GetButtonUp("B_3") && TitleScreen_N.nerfHasLowered || Input.GetButtonUp("B_4") && TitleScreen_N.nerfHasLowered)
			{
				Application.Quit();
			}
	}
	
		/// <summary>
		/// Waits the given number of seconds of scaled game time, then loads the scene.
		/// </summary>
		private IEnumerator ShamelessDelay(float delay)
	{
		yield return new WaitForSeconds(delay);
		
		Application.LoadLevel("gameOptions");
		StopCoroutine("ShamelessDelay");		
	}
}
