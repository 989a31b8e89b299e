/*
 * Two-level setting, Basic or Complex, numbered zero and one.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum TweakMode34
    {
	    Basic = 0,
	    Complex = 1,
    }
}
