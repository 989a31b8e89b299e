/*
 * Two blend choices, Screen and Add, numbered zero and one.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum BloomScreenBlendMode
    {
	    Screen = 0,
	    Add = 1,
    }
}
