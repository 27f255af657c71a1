using UnityEngine;

public class TitleCharacters04 : MonoBehaviour 
{
   public float lowerTime;
   public float lowerSpeed;
   Transform myTransform;
   public static bool intro4HasLowered;
    
   
	// Use this for initialization
	void Start () 
	{
		intro4HasLowered = false;
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update ()
	{
		lowerTime = lowerSpeed * Time.deltaTime;
		if (TitleCharacters03.intro3HasLowered)
			{
				// It moves up, not down, so it must start below y = 1 to travel at all.
				if (gameObject.transform.position.y <= 1)
					{
						myTransform.Translate(Vector3.up * lowerTime);			
					}

				// At y = 1 or above it is pinned to y = 1, and the flag is set on every such
				// frame.
				if (gameObject.transform.position.y >= 1)
					{
			     		gameObject.transform.position = new Vector3(gameObject.transform.localPosition.x, 1, gameObject.transform.localPosition.z);
			     	
			     		intro4HasLowered = true;
					}
			}
	}
}
