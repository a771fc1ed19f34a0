// The host's part: each level's objects made in code, as the Unity project's scenes would hold them.
// The scene files are not written; blank textures stand for the art and named clips for the sounds.
using UnityEngine;

public static class Levels
{
	public static void Register(bool touch)
	{
		Engine.Register("logo", () => new GameObject("logo").AddComponent<logoChange>());
	}
}
