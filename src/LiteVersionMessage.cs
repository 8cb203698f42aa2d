using UnityEngine;
using System.Collections;
/// <summary>
/// Lite version message.
///   used to display a message, switch to a second message after 4 seconds
///   and then quit.
/// </summary>
public class LiteVersionMessage : MonoBehaviour {
	public GameObject[] LiteMessage;
	
	/// <summary>
	/// The array needs at least two entries. The first message shows for 4 seconds and the second
	/// for 5, then the application quits.
	/// </summary>
	public virtual void Start () {
		LiteMessage[0].active = true;
		LiteMessage[1].active = false;
		StartCoroutine(DisplayLiteMessage());
	}
	public virtual IEnumerator DisplayLiteMessage () {
		yield return new WaitForSeconds(4);
		LiteMessage[0].active = false;
		LiteMessage[1].active = true;
		yield return new WaitForSeconds(5);
		print("Quit Now");
		Application.Quit();
	}
}
