using UnityEngine;

public class optionsStartText : MonoBehaviour {
	private bool ready;
	public GameObject optionSelectLocation;
	private optionsSelectionHandler oshLocationManager;
	private tk2dTextMesh textMesh;

	// Use this for initialization
	void Awake(){
		oshLocationManager = optionSelectLocation.GetComponent<optionsSelectionHandler>();
	}
	
	void Start () {
		textMesh = GetComponent<tk2dTextMesh>();
		ready = oshLocationManager.ready;	//ready is the one that's being edited, so we're pulling it out of there to work with.
	}
	
	// Update is called once per frame
	void Update () {
		//bug-fix: current way of doing it may be a little inefficient, but we're using an extra set of check code that SHOULD be enough time to get rid of a bug we were having before
		if (Input.GetButtonUp("A_" + 1) || Input.GetButtonUp("A_" + 2)
				|| Input.GetButtonUp("A_" + 3) || Input.GetButtonUp("A_" + 4)){
			ready = !ready;
		}
		//bug-fix
		textMesh.text = "START";
		
		textManager();
		textMesh.Commit();
	}
	
	void textManager(){
		if (ready){
			textMesh.text = "CANCEL";	//changing the text to cancel, since if ready, and it was a mistake, they should be able to back out.  This would indicate this though.
			textMesh.Commit();
		}
		else if (!ready){
			textMesh.text = "START";
			textMesh.Commit();
		}
	}
}
