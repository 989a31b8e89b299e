// Stand-in for the store's first-person player asset: holds the clearDone flag that levelClear sets.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
	public static bool clearDone;
}
