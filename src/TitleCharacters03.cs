/*
 * Lowers this object at lowerSpeed units per second once TitleCharacters02.intro2HasLowered is
 * set, pins it at y = 1, and then sets the static intro3HasLowered flag that TitleCharacters04
 * waits on.
 */
using UnityEngine;

public class TitleCharacters03 : MonoBehaviour 
{
   public float lowerTime;
   public float lowerSpeed;
   Transform myTransform;
   public static bool intro3HasLowered;
    
   
	// Use this for initialization
	void Start () 
	{
		// Static fields outlive a scene, so the flag is cleared here for each fresh start.
		intro3HasLowered = false;
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// For example, lowerSpeed 5 at 0.02 s per frame moves 0.1 units this frame.
		lowerTime = lowerSpeed * Time.deltaTime;
		if (TitleCharacters02.intro2HasLowered)
			{
				if (gameObject.transform.position.y >= 1)
					{
						myTransform.Translate(Vector3.down * lowerTime);			
					}

				if (gameObject.transform.position.y <= 1)
					{
			     		gameObject.transform.position = new Vector3(gameObject.transform.localPosition.x, 1, gameObject.transform.localPosition.z);
			     	
			     		intro3HasLowered = true;
					}
			}
	}
}
