// Does the host's part that Unity plays in the game: it creates the scripts as a scene would,
// sets their inspector fields, and sends Awake, Start and Update in Unity's order.
// Arguments: the ranking server's score URL, the player's nickname and money.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

start slot = new start();
xmlReader texts = Scene.Texts();
uprank rank = new uprank { addScoreURL = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/ranking.php?type=3&" };

run.nickname = args.Length > 1 ? args[1] : "player";
run.yourMoney = args.Length > 2 ? int.Parse(args[2]) : 100;
run.nowtime = DateTime.Now.ToString("yyyyMMddHHmmss");
uprank.loadRank2 = 1;

Scene.Play(slot, texts, rank);

Console.WriteLine("sentRunNum: " + slot.sentRunNum);
Console.WriteLine("language: " + texts.languageName);
foreach (FieldInfo mesh in Scene.Meshes()) {
	Console.WriteLine(mesh.Name + ": " + ((tk2dTextMesh)mesh.GetValue(texts)).text);
}
Console.WriteLine("broke: " + texts.broke.spriteName);
Console.WriteLine("ranking.loadRank: " + ranking.loadRank);

public static class Scene {
	public static xmlReader Texts() {
		xmlReader texts = new xmlReader();
		texts.dictonary = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "dictionary.xml")));
		texts.broke = new tk2dSprite();
		foreach (FieldInfo mesh in Meshes()) {
			mesh.SetValue(texts, new tk2dTextMesh());
		}
		return texts;
	}

	public static FieldInfo[] Meshes() {
		return typeof(xmlReader).GetFields().Where(f => f.FieldType == typeof(tk2dTextMesh)).ToArray();
	}

	// One frame: Awake and Start reach every script before the first Update; a script without the method is skipped.
	public static void Play(params MonoBehaviour[] scripts) {
		foreach (string message in new[] { "Awake", "Start", "Update" }) {
			foreach (MonoBehaviour script in scripts) {
				script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
			}
		}
	}
}
