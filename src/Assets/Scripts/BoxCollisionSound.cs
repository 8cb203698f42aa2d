/*
 * Plays a sound when this object hits anything with a rigidbody, at most once every 1.2 seconds.
 * Because lastTime starts at 0.5, nothing plays before 1.7 seconds of game time.
 */
using UnityEngine;

[System.Serializable]
public class BoxCollisionSound : MonoBehaviour {

public AudioClip sfxBoxCollide;			// Sfx for object collision

public float timeSincePlayed;
public float lastTime;

	public virtual void Start () {	
		lastTime = .5f;
		timeSincePlayed = 0;
	}
	
	public virtual void OnCollisionEnter (Collision collision) {
		timeSincePlayed = Time.time - lastTime;
		if (collision.rigidbody && timeSincePlayed >1.2f) {
		   AudioSource.PlayClipAtPoint(sfxBoxCollide, Camera.main.transform.position);
		   lastTime = Time.time;
		}
	}
}
