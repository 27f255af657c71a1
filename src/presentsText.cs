using UnityEngine;

public class presentsText : MonoBehaviour 
{
	private tk2dTextMesh textMesh;

	// Use this for initialization
	void Start () 
	{
		textMesh = GetComponent<tk2dTextMesh>();
		textMesh.text = "STUDIO.EXAMPLE PRESENTS";
		textMesh.Commit();
	}
	
	// Update is called once per frame
	void Update () 
	{
		float timer = Time.timeSinceLevelLoad;
		
		if (timer > 8)
			{
				textMesh.text = "ANOTHER MODERN MILITARY SHOOTER";
				textMesh.Commit();
			}
			
		if (timer > 16)
			{
				textMesh.text = " ";
				textMesh.Commit();
			}		
	}
}
