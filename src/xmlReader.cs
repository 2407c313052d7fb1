/*
 * Loads localized UI strings from an XML text asset into one dictionary per language element, in
 * document order. Awake runs Reader, and Start then picks the index from the system language: the
 * three Chinese variants give 1 and everything else gives 0. Every frame, Update copies that
 * language's entries into public static strings and into the text meshes, and swaps the broke
 * sprite to match. The XML must contain at least two language elements, because index 1 is used.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class xmlReader : MonoBehaviour {

	public TextAsset dictonary;
	/// <summary>
	/// The list position matches the order of the language elements in the XML, and currentLanguage
	/// indexes it directly.
	/// </summary>
	List<Dictionary<string, string>> languages = new List<Dictionary<string, string>>();
	/// <summary>
	/// Reader replaces this with a fresh dictionary for each language element. After loading, it
	/// holds the last language read.
	/// </summary>
	Dictionary<string, string> obj;

	public string languageName;
	
	/// <summary>
	/// Start overwrites any inspector value with 0 or 1.
	/// </summary>
	public int currentLanguage;
	
	/// <summary>
	/// These are static, so other classes can read the current translation without a reference.
	/// Update refreshes them every frame.
	/// </summary>
	public static string t1001;
	public static string t1002;
	public static string t1003;
	public static string t1004;
	public static string t1005;
	public static string t1006;
	public static string t1007;
	public static string t1008;
	public static string t1009;
	public static string t1010;
	public static string t1011;
	public static string t1012;
	public static string t1013;
	public static string t1014;
	public static string t1015;
	public static string t1016;
	public static string t1017;
	public static string t1018;
	public static string t1020;
	public static string t1021;
	public static string t1022;
	public static string t1027;
	public static string t1028;

	public tk2dSprite broke;

	/// <summary>
	/// Each mesh normally shows the string with the same number. The exceptions are s1019, which
	/// shows t1018, and s1023 through s1026, which show t1022.
	/// </summary>
	public tk2dTextMesh s1001;
	public tk2dTextMesh s1002;
	public tk2dTextMesh s1003;
	public tk2dTextMesh s1004;
	public tk2dTextMesh s1005;
	public tk2dTextMesh s1006;
	public tk2dTextMesh s1007;
	public tk2dTextMesh s1008;
	public tk2dTextMesh s1009;
	public tk2dTextMesh s1010;
	public tk2dTextMesh s1011;
	public tk2dTextMesh s1012;
	public tk2dTextMesh s1013;
	public tk2dTextMesh s1014;
	public tk2dTextMesh s1015;
	public tk2dTextMesh s1016;
	public tk2dTextMesh s1017;
	public tk2dTextMesh s1018;
	public tk2dTextMesh s1019;
	public tk2dTextMesh s1020;
	public tk2dTextMesh s1021;
	public tk2dTextMesh s1022;
	public tk2dTextMesh s1023;
	public tk2dTextMesh s1024;
	public tk2dTextMesh s1025;
	public tk2dTextMesh s1026;
	public tk2dTextMesh s1027;
	public tk2dTextMesh s1028;

	private static Dictionary<string, int> bo;

	void Start () {
	
		// This matches the enum name of the system language. For example, Japanese reaches the
		// default case and gets English, index 0.
		switch(Application.systemLanguage.ToString()) {

		case "Chinese":
			currentLanguage = 1;
			break;
		case "ChineseTraditional":
			currentLanguage = 1;
			break;
		case "ChineseSimplified":
			currentLanguage = 1;
			break;
		case "English":
			currentLanguage = 0;
			break;
		default:
			currentLanguage = 0;
			break;
		}
	}

	/// <summary>
	/// Awake runs before Start and before the first Update, so the list is filled before it is
	/// indexed.
	/// </summary>
	void Awake () {

		Reader();

	}
	
	// Update is called once per frame
	void Update () {
		// TryGetValue sets the out value to null when the key is missing. A language without an
		// entry therefore clears that field, and its mesh then gets null text.
		languages[currentLanguage].TryGetValue("Name", out languageName);
		languages[currentLanguage].TryGetValue("t1001", out t1001);
		languages[currentLanguage].TryGetValue("t1002", out t1002);
		languages[currentLanguage].TryGetValue("t1003", out t1003);
		languages[currentLanguage].TryGetValue("t1004", out t1004);
		languages[currentLanguage].TryGetValue("t1005", out t1005);
		languages[currentLanguage].TryGetValue("t1006", out t1006);
		languages[currentLanguage].TryGetValue("t1007", out t1007);
		languages[currentLanguage].TryGetValue("t1008", out t1008);
		languages[currentLanguage].TryGetValue("t1009", out t1009);
		languages[currentLanguage].TryGetValue("t1010", out t1010);
		languages[currentLanguage].TryGetValue("t1011", out t1011);
		languages[currentLanguage].TryGetValue("t1012", out t1012);
		languages[currentLanguage].TryGetValue("t1013", out t1013);
		languages[currentLanguage].TryGetValue("t1014", out t1014);
		languages[currentLanguage].TryGetValue("t1015", out t1015);
		languages[currentLanguage].TryGetValue("t1016", out t1016);
		languages[currentLanguage].TryGetValue("t1017", out t1017);
		languages[currentLanguage].TryGetValue("t1018", out t1018);
		languages[currentLanguage].TryGetValue("t1020", out t1020);
		languages[currentLanguage].TryGetValue("t1021", out t1021);
		languages[currentLanguage].TryGetValue("t1022", out t1022);
		languages[currentLanguage].TryGetValue("t1027", out t1027);
		languages[currentLanguage].TryGetValue("t1028", out t1028);


		//複製到text上
		s1001.text = t1001;
		s1002.text = t1002;
		s1003.text = t1003;
		s1004.text = t1004;
		s1005.text = t1005;
		s1006.text = t1006;
		s1007.text = t1007;
		s1008.text = t1008;
		s1009.text = t1009;
		s1010.text = t1010;
		s1011.text = t1011;
		s1012.text = t1012;
		s1013.text = t1013;
		s1014.text = t1014;
		s1015.text = t1015;
		s1016.text = t1016;
		s1017.text = t1017;
		s1018.text = t1018;
		// Both meshes read the same field, so changing t1018 changes both.
		s1019.text = t1018;
		s1020.text = t1020;
		s1021.text = t1021;
		s1022.text = t1022;
		s1023.text = t1022;
		s1024.text = t1022;
		s1025.text = t1022;
		s1026.text = t1022;
		s1027.text = t1027;
		s1028.text = t1028;

		// Index 1 uses the base sprite name, and any other index uses the en-suffixed one.
		if(currentLanguage == 1) {
			//繁中 Traditional
			broke.SetSprite("nomoney3");
		} else {
			//英文 English
			broke.SetSprite("nomoney3en");
		}

	}
	
	//============讀取XML============//
	void Reader () {

		// Clearing the resolver stops the parser from fetching external resources such as DTDs
		// while loading.
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(dictonary.text);
		// Matching by tag finds language elements at any depth and returns them in document order.
		XmlNodeList nodeList = xmlDoc.GetElementsByTagName("language");
		
		foreach (XmlNode node in nodeList) {
		
			// ChildNodes holds only direct children. Text or comment nodes never match a checked
			// name, so they are skipped.
			XmlNodeList nodeContent = node.ChildNodes;
			obj = new Dictionary<string, string>();
			foreach (XmlNode content in nodeContent) {
			
				// Only the listed element names are stored, and anything else is ignored. If one
				// language has two children with the same name, the second Add throws an
				// ArgumentException and loading stops.
				if(content.Name == "Name") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1001") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1002") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1003") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1004") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1005") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1006") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1007") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1008") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1009") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1010") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1011") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1012") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1013") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1014") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1015") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1016") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1017") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1018") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1020") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1021") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1022") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1027") {
					obj.Add(content.Name, content.InnerText);
				}
				if(content.Name == "t1028") {
					obj.Add(content.Name, content.InnerText);
				}

			}
			
			// The dictionary is appended even when it is empty, so list indexes still follow
			// element order.
			languages.Add(obj);
		}
	}
	
}
