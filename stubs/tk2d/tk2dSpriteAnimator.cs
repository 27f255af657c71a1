// Stand-in for 2D Toolkit's sprite animator: not 2D Toolkit. Clips loop until another is played;
// clipName is the one playing.
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
	public string clipName;
	public System.Action<tk2dSpriteAnimator> AnimationCompleted;

	public tk2dSprite Sprite { get { return GetComponent<tk2dSprite>(); } }

	public void Play(string name)
	{
		clipName = name;
	}

	public bool IsPlaying(string name)
	{
		return clipName == name;
	}
}
