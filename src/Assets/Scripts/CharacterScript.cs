using UnityEngine;

[System.Serializable]
public class CharacterScript : MonoBehaviour {
	
	/// <summary>
	/// Static with an empty body, so calling it has no effect.
	/// </summary>
	public static void Celebrate () {				// Celebrations with Character
	}
}
