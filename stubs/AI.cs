// Stand-in for the store's enemy soldier AI asset: holds the three ranges that soldierTrig widens.
using UnityEngine;

public class AI : MonoBehaviour
{
	public float attackRange;
	public float listenRange;
	public float shootRange;
}
