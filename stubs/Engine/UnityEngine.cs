// Stands in for Unity's engine, which can't be had here: only the members that the game's scripts call.
using System;
using System.Collections;
using System.Globalization;
using System.Net.Http;
using System.Text;
using System.Web;

namespace UnityEngine {

	public class MonoBehaviour {
		public static void print(object message) {
			Debug.Log(message);
		}

		// Runs the coroutine through to its end.
		public void StartCoroutine(IEnumerator routine) {
			while (routine.MoveNext()) {
			}
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Random {
		// Max excluded, as Unity's int overload.
		public static int Range(int min, int max) {
			return System.Random.Shared.Next(min, max);
		}
	}

	public class WaitForSeconds {
		public WaitForSeconds(float seconds) {
		}
	}

	public class TextAsset {
		public TextAsset(string text) {
			this.text = text;
		}

		public string text { get; }
	}

	public enum SystemLanguage { Chinese, ChineseSimplified, ChineseTraditional, English, Unknown }

	public static class Application {
		// Follows this machine's UI culture, so LANG picks it.
		public static SystemLanguage systemLanguage {
			get {
				CultureInfo culture = CultureInfo.CurrentUICulture;
				if (culture.TwoLetterISOLanguageName == "zh") {
					bool traditional = culture.Name is "zh-TW" or "zh-HK" || culture.Name.Contains("Hant");
					return traditional ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
				}
				return culture.TwoLetterISOLanguageName == "en" ? SystemLanguage.English : SystemLanguage.Unknown;
			}
		}
	}

	// The constructor completes a real HTTP GET; Dispose releases its response.
	public class WWW : IDisposable {
		static readonly HttpClient client = new HttpClient();
		HttpResponseMessage response;

		public WWW(string url) {
			try {
				response = client.GetAsync(url).GetAwaiter().GetResult();
				if (!response.IsSuccessStatusCode) {
					error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			} catch (HttpRequestException e) {
				error = e.Message;
			}
		}

		public string error { get; }

		public void Dispose() {
			response?.Dispose();
		}

		public static string EscapeURL(string s, Encoding e) {
			return HttpUtility.UrlEncode(s, e);
		}
	}
}
