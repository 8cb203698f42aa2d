using UnityEngine;

[System.Serializable]
public class Bounce : MonoBehaviour {

	// Gives objects velocity on collion with invisible walls in Room3Tops Spinning Tops
	public virtual void OnCollisionEnter (Collision collision) 	
	{
		// Wall names must match exactly. Each impulse points back into the room: 12 from ceiling
		// and ground, 13 from the side walls, 10 from front and back.
		if (collision.gameObject.name == "Ceiling")								// Collision with ceiling
			gameObject.rigidbody.AddForce(new Vector3(0, -12, 0), ForceMode.Impulse);
		if (collision.gameObject.name == "Ground")								// Collision with ground
			gameObject.rigidbody.AddForce(new Vector3(0, 12, 0), ForceMode.Impulse);
		if (collision.gameObject.name == "Left")								// Collision with left wall
			gameObject.rigidbody.AddForce(new Vector3(13, 0, 0), ForceMode.Impulse);
		if (collision.gameObject.name == "Right")								// Collision with right wall
			gameObject.rigidbody.AddForce(new Vector3(-13, 0, 0), ForceMode.Impulse);
		if (collision.gameObject.name == "Front")								// Collision with front wall
			gameObject.rigidbody.AddForce(new Vector3(0, 0, 10), ForceMode.Impulse);
		if (collision.gameObject.name == "Back")								// Collision with backwall
			gameObject.rigidbody.AddForce(new Vector3(0, 0, -10), ForceMode.Impulse);
	}
}
