/*
 * Picks a weighted random result from 1 to 24 once when the object starts and stores it in the
 * public sentRunNum field for other components to read. RanNum first rolls a band from 1 to 100,
 * then picks one number uniformly from that band's array. It also logs the band's label.
 */
using UnityEngine;
using System.Collections;

public class start : MonoBehaviour {

	public int sentRunNum;
	private int finalNum;
	/// <summary>
	/// Across the ten arrays, each number from 1 to 24 appears exactly once, so every result maps
	/// to one band.
	/// </summary>
	private int[] w09 = {1, 5, 9, 14, 20};
	private int[] w01 = {3, 7, 17, 21};
	private int[] w08 = {2, 8, 19};
	private int[] w10 = {4, 16};
	private int[] w07 = {13, 24};
	private int[] w06 = {6, 12};
	private int[] w04 = {15, 23};
	private int[] w03 = {11, 18};
	private int[] w02 = {22};
	private int[] w05 = {10};

	// Use this for initialization
	void Start () {
		RanNum();
	}
	
	// Update is called once per frame
	void Update () {
	}

	void RanNum() {
		// The integer overload excludes its upper bound, so finalNum is 1 to 100 and each value
		// has a 1% chance.
		finalNum = Random.Range(1, 101);

		// Band widths are 26, 20, 13, 13, 10, 6, 6, 3, 2 and 1 percent. For example, a roll of 50
		// falls in the third band, so the result is 2, 8 or 19.
		if(finalNum >= 1 && finalNum < 27) {
			sentRunNum = w09[Random.Range(0, 5)];
			Debug.Log("櫻桃");
		}
		else if(finalNum >= 27 && finalNum < 47) {
			sentRunNum = w01[Random.Range(0, 4)];
			Debug.Log("蘋果");
		}
		else if(finalNum >= 47 && finalNum < 60) {
			sentRunNum = w08[Random.Range(0, 3)];
			Debug.Log("柳丁");
		}
		else if(finalNum >= 60 && finalNum < 73) {
			sentRunNum = w10[Random.Range(0, 2)];
			Debug.Log("再一次");
		}
		else if(finalNum >= 73 && finalNum < 83) {
			sentRunNum = w07[Random.Range(0, 2)];
			Debug.Log("葡萄");
		}
		else if(finalNum >= 83 && finalNum < 89) {
			sentRunNum = w06[Random.Range(0, 2)];
			Debug.Log("鈴鐺");
		}
		else if(finalNum >= 89 && finalNum < 95) {
			sentRunNum = w04[Random.Range(0, 2)];
			Debug.Log("西瓜");
		}
		else if(finalNum >= 95 && finalNum < 98) {
			sentRunNum = w03[Random.Range(0, 2)];
			Debug.Log("星星");
		}
		else if(finalNum >= 98 && finalNum < 100) {
			sentRunNum = w02[Random.Range(0, 1)];
			Debug.Log("777");
		}
		else if(finalNum == 100) {
			sentRunNum = w05[Random.Range(0, 1)];
			Debug.Log("BAR BAR BAR");
		}
	}

	IEnumerator test() {
		do {
			RanNum();
			yield return new WaitForSeconds(1);
		} while(finalNum < 150);
	}
}
