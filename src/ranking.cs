/*
 * Holds the static loadRank flag, which a score post sets to 1.
 */
using UnityEngine;

public class ranking : MonoBehaviour {

	public static int loadRank = 0;

}
