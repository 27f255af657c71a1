// Stand-in for 2D Toolkit's sprite collection: not 2D Toolkit. A type only; nothing here uses one.
public class tk2dSpriteCollectionData
{
}
