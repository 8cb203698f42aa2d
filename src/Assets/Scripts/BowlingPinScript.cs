/*
 * Each pin counts itself into Room2Bowling.totalBlocks on start. When another pin or a ball hits
 * it, it plays a hit sound, limited by its own random cooldown, and it adds to
 * Room2Bowling.pinsHit only once.
 */
using UnityEngine;

[System.Serializable]
public class BowlingPinScript : MonoBehaviour {
	
public AudioClip sfxPin;					// Sfx pin hit
public float 	timeSinceHit;
public float	reloadTime;
public bool	pinHit;						// For stats

	public virtual void Start () {
		// Starting at -1 means the first qualifying hit always passes the cooldown test, because
		// Time.time + 1 exceeds any reloadTime of 0.7 or less.
		timeSinceHit = -1;
		reloadTime = Random.Range(.3f, .7f);
		Room2Bowling.totalBlocks += 1;
	}
	
	public virtual void OnCollisionEnter(Collision myCollision){
		if(myCollision.gameObject.name == "bowling pin" ||  myCollision.gameObject.name == "bowling ball")
		if(Time.time - timeSinceHit > reloadTime){
			Vector3 impulsePow = gameObject.rigidbody.velocity*Random.Range(5.5f, 7.8f);
			AudioSource.PlayClipAtPoint(sfxPin, Camera.main.transform.position);
			timeSinceHit = Time.time;
			
			if(pinHit == false){
				gameObject.rigidbody.AddForce(new Vector3(0,0,10));
				Room2Bowling.pinsHit += 1;				// Pin is hit, increase Variable for Stats
				pinHit = true;
			}
		}	
	}
}
