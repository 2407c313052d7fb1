// Stands in for 2D Toolkit, which can't be had here: only the members that the game's scripts call.

public class tk2dSpriteCollectionData {
}

public class tk2dSprite {
	public string spriteName { get; private set; }

	public void SetSprite(string name) {
		spriteName = name;
	}
}

public class tk2dTextMesh {
	public string text;
}
