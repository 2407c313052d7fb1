/*
 * Static nickname, time stamp and money that the score post sends.
 */
using UnityEngine;

public class run : MonoBehaviour {

	public static string nickname;
	public static string nowtime;
	public static int yourMoney;

}
