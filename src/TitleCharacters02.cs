/*
 * Slides the piece down at lowerSpeed units a second until its y reaches 1, then pins it there and
 * sets the static intro2HasLowered flag, which any instance's Start clears.
 */
using UnityEngine;

public class TitleCharacters02 : MonoBehaviour 
{
   public float lowerTime;
   public float lowerSpeed;
   Transform myTransform;
   public static bool intro2HasLowered;
    
   
	// Use this for initialization
	void Start () 
	{
		intro2HasLowered = false;
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// At lowerSpeed 10 and a 1/60 second frame, each step is 1/6, so falling from y 11 takes
		// 60 frames.
		lowerTime = lowerSpeed * Time.deltaTime;
		if (gameObject.transform.position.y >= 1)
			{
				myTransform.Translate(Vector3.down * lowerTime);			
			}

		if (gameObject.transform.position.y <= 1)
			{
	     		gameObject.transform.position = new Vector3(gameObject.transform.localPosition.x, 1, gameObject.transform.localPosition.z);
	     	
	     		intro2HasLowered = true;
			}
	}
}
