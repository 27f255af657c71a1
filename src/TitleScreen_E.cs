/*
 * Once TitleCharacters04.intro4HasLowered is set, lowers this object at lowerSpeed units per
 * second and pins it at y = -35. It then sets everythingHasLowered, which starts TitleScreen_N.
 */
using UnityEngine;

public class TitleScreen_E : MonoBehaviour 
{
   public float lowerTime;
   public float lowerSpeed;
   Transform myTransform;
   public static bool everythingHasLowered;
    
   
	// Use this for initialization
	void Start () 
	{
		everythingHasLowered = false;
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update ()
	{
		lowerTime = lowerSpeed * Time.deltaTime;
		if (TitleCharacters04.intro4HasLowered)
			{
				if (gameObject.transform.position.y >= -35)
					{
						myTransform.Translate(Vector3.down * lowerTime);			
					}

				// At exactly -35 both branches run in the same frame: the translate moves it just
				// below -35 and this clamp puts it back.
				if (gameObject.transform.position.y <= -35)
					{
			     		gameObject.transform.position = new Vector3(gameObject.transform.localPosition.x, -35, gameObject.transform.localPosition.z);
			     	
			     		everythingHasLowered = true;
					}
			}
	}
}
