// Stand-in for the 2D Toolkit plug-in: the button component the scripts switch on and off (the
// host presses it), the sprite collection type an interface names, and the tile map namespace
// the scripts import.
using UnityEngine;

public class tk2dButton : Behaviour
{
}

public class tk2dSpriteCollectionData : MonoBehaviour
{
}

namespace tk2dRuntime.TileMap
{
}
