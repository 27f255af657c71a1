// Stand-in for 2D Toolkit's text mesh: not 2D Toolkit. Changes to text and color show only after
// Commit(); committedText and committedColor are what the screen shows.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
	public string committedText = "";
	public Color committedColor = Color.white;

	public void Commit()
	{
		committedText = text;
		committedColor = color;
	}
}
