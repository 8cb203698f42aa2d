/*
 * Each frame, copies the raw y quaternion component of the "Top" object's rotation, then aims this
 * object at a point 200 units below.
 */
using UnityEngine;

public class ShadowScript : MonoBehaviour {
	public Vector3 shadowPosition;
	GameObject top;

	public virtual void Start () {
		top = GameObject.FindWithTag("Top");
	}
	
	public virtual void Update () {
		shadowPosition = new Vector3(transform.position.x, transform.position.y - 200, transform.position.z);
		if(top) {
			float roty = top.transform.rotation.y;
			Quaternion rotv = transform.rotation;
			rotv.y = roty;
			transform.rotation = rotv;
		}
		transform.LookAt (shadowPosition);
	}
}
