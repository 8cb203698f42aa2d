/*
 * Component with empty Start and Update hooks, so it adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class DoorScript : MonoBehaviour {	// Doors of Hub 

	public virtual void Start () {
	
	}
	
	public virtual void Update () {
	
	}
}
