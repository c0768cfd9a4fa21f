/*
 * Tween playback direction, with Reverse -1, Toggle 0 and Forward 1.
 */
using System;

namespace AnimationOrTween
{
	[Serializable]
public enum Direction
	{
		Reverse = -1,
		Toggle,
		Forward
	}
}
