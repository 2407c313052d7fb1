// Stands in for the game's ranking server, which can't be had here: it listens on the loopback port
// given as its argument, keeps each name's score from the posts, prints what it received and answers 200.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Web;

string port = args.Length > 0 ? args[0] : "5080";
HttpListener listener = new HttpListener();
listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
listener.Start();
Console.WriteLine("ranking server on http://127.0.0.1:" + port + "/");

Dictionary<string, int> scores = new Dictionary<string, int>();
while (true) {
	HttpListenerContext context = listener.GetContext();
	NameValueCollection query = HttpUtility.ParseQueryString(context.Request.Url.Query);
	scores[query["name"] ?? ""] = int.TryParse(query["score"], out int score) ? score : 0;
	Console.WriteLine("type=" + query["type"] + " name=" + query["name"] + " md5code=" + query["md5code"] + " score=" + query["score"] + " (" + scores.Count + " names kept)");
	context.Response.Close();
}
