/// <summary>
/// Runs on every physics step while overlapping. It destroys "StackBox" objects with a sound, and
/// on touching the Floor, Ceiling or Wall it returns to origLoc and clears boxSelected on
/// Room4BuildingBlocks.
/// </summary>
[System.Serializable()]
public class TrashCan : UnityEngine.MonoBehaviour {
	public  UnityEngine.AudioClip sfxDelete;
	public  UnityEngine.AudioClip sfxOutOfBounds;
	public  UnityEngine.Vector3 origLoc;
	public virtual void OnTriggerStay (UnityEngine.Collider other) {
		if ((other.tag == "StackBox")) {
			UnityEngine.Object.Destroy (other.gameObject);
			UnityEngine.AudioSource.PlayClipAtPoint (sfxDelete, UnityEngine.Camera.main.transform.position, 1);
		}
		if ((other.name == "Floor") || (other.name == "Ceiling") || (other.name == "Wall")) {
			transform.position = origLoc;
			var main =  (Room4BuildingBlocks) UnityEngine.Camera.main.GetComponent (typeof(Room4BuildingBlocks));
			main.boxSelected = false;
			UnityEngine.AudioSource.PlayClipAtPoint (sfxOutOfBounds, UnityEngine.Camera.main.transform.position, 1);
		}
	}
}
