using UnityEngine;
using System.Collections;
using System.Text;

public class uprank : MonoBehaviour {

	//============升高分數============//

	public string addScoreURL = "http://slots.example/unity/marioslots/ranking.php?type=3&";
	public static int loadRank2 = 0;

	void Update () {
		// Resetting the flag in the same frame starts exactly one post per request.
		if (loadRank2 == 1) {
			StartCoroutine(PostScores(run.nickname, run.nowtime, run.yourMoney));
			loadRank2 = 0;
		}
	}

	IEnumerator PostScores(string name, string md5code, int score){
		// Only the name is URL-escaped. md5code and score are appended as they are.
		string post_url = addScoreURL + "name=" + WWW.EscapeURL(run.nickname, Encoding.UTF8) + "&md5code=" + run.nowtime + "&score=" + run.yourMoney;
		
		// Post the URL to the site and create a download object to get the result.
		Debug.Log(post_url);
		WWW hs_post = new WWW(post_url);
		yield return hs_post; // Wait until the download is done
		
		//============更新玩家排名============//
		ranking.loadRank = 1;

		// The ranking reload above is requested even when the post failed.
		if(hs_post.error != null)
		{
			print( "There was an error posting the high score: " + hs_post.error );
		}
		hs_post.Dispose();
	}

}
