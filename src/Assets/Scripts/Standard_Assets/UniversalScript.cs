/// <summary>
/// Holds static settings and flags that all scripts share across scenes. None of them are
/// serialized, so they are not saved with the component.
/// </summary>
[System.Serializable()]
public class UniversalScript : UnityEngine.MonoBehaviour {
	[System.NonSerialized]
	public static  float levelNumber;
	[System.NonSerialized]
	public static  bool displayDoors = true;
	[System.NonSerialized]
	public static  bool firstLoad = true;
	[System.NonSerialized]
	public static  float mainVol = 0.8f;
	[System.NonSerialized]
	public static  float musicVol = 0.2f;
	[System.NonSerialized]
	public static  int testInt = 3;
	[System.NonSerialized]
	public static  int doorOption = 1;
	[System.NonSerialized]
	public static  bool liteVersion = true;
	/// <summary>
	/// Flips doorOption between 1 and 0. Any other value, for example 3, becomes 0.
	/// </summary>
	public static void DoorToggle() {
		doorOption = (doorOption + 1) % 2;
	}
}
