/*
 * Once TitleScreen_E.everythingHasLowered is set, lowers this object to y = -12 and holds it
 * there. It then sets nerfHasLowered, which TitleLogic and TitleScreen_A wait for before reacting.
 */
using UnityEngine;

public class TitleScreen_N : MonoBehaviour 
{
   public float lowerTime;
   public float lowerSpeed;
   Transform myTransform;
   public static bool nerfHasLowered;
    
   
	// Use this for initialization
	void Start () 
	{
		myTransform = transform;
		// The flag is cleared at start because a static value carries over when the scene reloads.
		nerfHasLowered = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		lowerTime = lowerSpeed * Time.deltaTime;
		if (TitleScreen_E.everythingHasLowered)
			{
				if (gameObject.transform.position.y >= -12)
					{
						myTransform.Translate(Vector3.down * lowerTime);			
					}

				// This clamp stops any overshoot from the last translate.
				if (gameObject.transform.position.y <= -12)
					{
			     		gameObject.transform.position = new Vector3(gameObject.transform.localPosition.x, -12, gameObject.transform.localPosition.z);
			     	
			     		nerfHasLowered = true;
					}
			}
	}
}
