using UnityEngine;
using System;

[Flags]
// This is stored in a serialized asset, do not reorder
public enum tk2dTileFlags : int
{
	None = 0,
	/// <summary>
	/// FlipX, FlipY and Rot90 occupy bits 24, 25 and 26 only, so they can be combined with OR.
	/// </summary>
	FlipX = 1 << 24,
	FlipY = 1 << 25,
	Rot90 = 1 << 26,
}

namespace tk2dRuntime
{
	// Object's in a scene cannot reference object's in a prefab.
	// Use this to have scene objects pick up the latest collection.
	public interface ISpriteCollectionForceBuild
	{
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
		void ForceBuild();
	}
}
