/*
 * Shows a timed sequence of credit pages, each measured from the moment the scene loaded. The
 * pages change at 8, 12 and 16 seconds and are then blanked.
 */
using UnityEngine;

public class creditsText : MonoBehaviour 
{
	private tk2dTextMesh textMesh;

	// Use this for initialization
	void Start () 
	{
		textMesh = GetComponent<tk2dTextMesh>();
		textMesh.text = "GAME DESIGN          ART          PROGRAMMING          AUDIO\nALEX MORGAN REED";
		textMesh.Commit();
	}
	
	// Update is called once per frame
	void Update () 
	{
		float timer = Time.timeSinceLevelLoad;
		
		// These checks are not exclusive. At 13 s, for example, both the >8 and >12 blocks run,
		// and the later assignment wins.
		if (timer > 8)
			{
				textMesh.text = "OPENING THEME\nDESERT COMBAT BY JORDAN BLAKE\nCOMPOSER.EXAMPLE";
				textMesh.Commit();
			}
		
		if (timer > 12)
			{
				textMesh.text = "BACKGROUND AUDIO\n MILITARY EXERCISE BY SOUNDUSER42\nFREESOUND.ORG";
				textMesh.Commit();
			}
			
		if (timer > 16)
			{
				// A single space is used, not an empty string.
				textMesh.text = " ";
				textMesh.Commit();
			}		
	}
}
