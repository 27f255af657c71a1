/*
 * Defines tile flip and rotate flags in bits 24 to 26, and an interface for forcing sprite
 * collection rebuilds.
 */
using System;

[Flags]
public enum tk2dTileFlags
{
	None = 0,
	FlipX = (1 << (24 + 0)),
	FlipY = (1 << (24 + 1)),
	Rot90 = (1 << (24 + 2)),
}

namespace tk2dRuntime
{
	public interface ISpriteCollectionForceBuild
	{
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
		void ForceBuild();
	}
}
