// The scene table: the older single-scene playroom.
using UnityEngine;

public static partial class Scenes
{
	static void PlayRoom() { }
}
