/*
 * Runs the game's scripts through the example host's Scene helper to test three things: the slot
 * draw, the texts chosen from the shipped dictionary by UI culture, and the score post. Output
 * captures what the scripts print so the tests can read the logged fruit or error. The scripts'
 * statics outlive a test, so the score tests reset the ranking flags and set run's fields before
 * posting.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Web;
using Xunit;

// One class, so the tests that share the console and the scripts' statics never run at once.
public class GameTests {

	/// <summary>
	/// Console.Out is put back in finally, so an exception from act still leaves the console
	/// intact.
	/// </summary>
	static string Output(Action act) {
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try {
			act();
		} finally {
			Console.SetOut(console);
		}
		return output.ToString();
	}

	[Fact]
	public void DrawLandsOnABoardPositionOfTheLoggedFruit() {
		// Maps each fruit the slot logs to the sentRunNum positions it owns; together they hold
		// each position 1 to 24 once.
		Dictionary<string, int[]> board = new Dictionary<string, int[]> {
			["櫻桃"] = new[] { 1, 5, 9, 14, 20 }, ["蘋果"] = new[] { 3, 7, 17, 21 }, ["柳丁"] = new[] { 2, 8, 19 },
			["再一次"] = new[] { 4, 16 }, ["葡萄"] = new[] { 13, 24 }, ["鈴鐺"] = new[] { 6, 12 }, ["西瓜"] = new[] { 15, 23 },
			["星星"] = new[] { 11, 18 }, ["777"] = new[] { 22 }, ["BAR BAR BAR"] = new[] { 10 },
		};
		HashSet<string> seen = new HashSet<string>();
		for (int i = 0; i < 3000; i++) {
			start slot = new start();
			// The trimmed output must be exactly one fruit name, else the lookup throws.
			string fruit = Output(() => Scene.Play(slot)).Trim();
			Assert.Contains(slot.sentRunNum, board[fruit]);
			seen.Add(fruit);
		}
		// With 3000 draws, every fruit is expected to appear at least once.
		Assert.Equal(board.Count, seen.Count);
	}

	static xmlReader ShowTexts(string culture) {
		// Application.systemLanguage reads this culture, so it must be set before the scripts run.
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		xmlReader texts = Scene.Texts();
		Scene.Play(texts);
		return texts;
	}

	[Fact]
	public void TextsShowTheFirstLanguageOfTheShippedDictionary() {
		xmlReader texts = ShowTexts("en-US");
		Assert.Equal("English", texts.languageName);
		foreach (FieldInfo mesh in Scene.Meshes()) {
			int key = int.Parse(mesh.Name.Substring(1));
			// Substring drops the leading s. Fields 1019 and 1023 to 1026 reuse earlier texts, so
			// s1024 expects "Text 1022".
			key = key == 1019 ? 1018 : key >= 1023 && key <= 1026 ? 1022 : key;
			Assert.Equal("Text " + key, ((tk2dTextMesh)mesh.GetValue(texts)).text);
		}
		Assert.Equal("nomoney3en", texts.broke.spriteName);
	}

	[Theory]
	[InlineData("zh-TW", "文字 1001", "nomoney3")]
	[InlineData("zh-CN", "文字 1001", "nomoney3")]
	[InlineData("fr-FR", "Text 1001", "nomoney3en")]
	public void TextsFollowTheSystemLanguage(string culture, string s1001, string broke) {
		xmlReader texts = ShowTexts(culture);
		Assert.Equal(s1001, texts.s1001.text);
		Assert.Equal(broke, texts.broke.spriteName);
	}

	static string FreeUrl() {
		// Port 0 lets the OS pick a free loopback port, which is released again at once.
		TcpListener socket = new TcpListener(IPAddress.Loopback, 0);
		socket.Start();
		int port = ((IPEndPoint)socket.LocalEndpoint).Port;
		socket.Stop();
		return "http://127.0.0.1:" + port + "/";
	}

	static string PostScore(string url) {
		ranking.loadRank = 0;
		uprank.loadRank2 = 1;
		return Output(() => Scene.Play(new uprank { addScoreURL = url + "ranking.php?type=3&" }));
	}

	[Fact]
	public async Task ScoreReachesTheRankingServer() {
		string url = FreeUrl();
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(url);
		listener.Start();
		// GetContext blocks, so the single request is served on another task and its raw URL is
		// returned.
		Task<string> received = Task.Run(() => {
			HttpListenerContext context = listener.GetContext();
			context.Response.Close();
			return context.Request.RawUrl;
		});
		// The ampersand, space and non-ASCII letter check that the name arrives intact after
		// escaping.
		run.nickname = "Ann & Lee 王";
		run.nowtime = "20261213";
		run.yourMoney = 250;

		string output = PostScore(url);
		listener.Stop();

		var query = HttpUtility.ParseQueryString((await received).Split('?')[1]);
		Assert.Equal(new[] { "3", "Ann & Lee 王", "20261213", "250" }, new[] { query["type"], query["name"], query["md5code"], query["score"] });
		Assert.DoesNotContain("error", output);
		Assert.Equal(0, uprank.loadRank2);
		Assert.Equal(1, ranking.loadRank);
	}

	[Fact]
	public void FailedPostPrintsTheErrorAndStillUpdatesTheRanking() {
		// Nothing listens on the released port, so the post fails but must still set the ranking
		// flag.
		string output = PostScore(FreeUrl());
		Assert.Contains("There was an error posting the high score: ", output);
		Assert.Equal(1, ranking.loadRank);
	}
}
