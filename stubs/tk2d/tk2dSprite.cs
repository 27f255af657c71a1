// Stand-in for 2D Toolkit's sprite: not 2D Toolkit. Nothing is drawn; it keeps the sprite's name and
// whether it is mirrored.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public bool FlipX;
	public string spriteName;

	public void SetSprite(string name)
	{
		spriteName = name;
	}
}
