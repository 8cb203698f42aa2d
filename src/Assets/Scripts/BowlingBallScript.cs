using UnityEngine;
using System.Collections;

[System.Serializable]
public class BowlingBallScript : MonoBehaviour {

	public AudioClip	pins;				// Sfx pins
	public AudioClip	clack;				// Sfx ball to ball
	public AudioClip	bump;				// Unused
	public bool			ballReturned = true;	// If ball is returned
	public ParticleSystem partExplosion;			// Particle effect for pins
	
	public float 		timeSincePlayed;
	public float 		timeLastCollision;	// Sets cooldown for sound
			
	public virtual void Start () {
		// Starting at -7 lets the first pin hit play its effect as soon as Time.time passes 0.
		timeLastCollision = -7;
	}
	
	public virtual void OnCollisionEnter (Collision myCollider) {	// Collision detection
		// Computed once per contact. A reset of timeLastCollision in this call does not change it
		// for the checks below.
		timeSincePlayed = Time.time - timeLastCollision;

		// Pins and letter boxes wait 7 seconds and the clack waits 2. Both share
		// timeLastCollision, so a clack also delays the next pin effect.
		if (timeSincePlayed > 7)
		if (myCollider.gameObject.name == "bowling pin" || myCollider.gameObject.tag == "BoxLetter")
		{												// Sfx for collision with pin
			Instantiate(partExplosion, gameObject.transform.position + new Vector3(0,.5f,.5f), Quaternion.identity);
			AudioSource.PlayClipAtPoint(pins, Camera.main.transform.position);
			timeLastCollision = Time.time;
		}
				
		if (myCollider.gameObject.name == "bowling ball" && timeSincePlayed >2)
		{												// Sfx for clack ball on ball
			AudioSource.PlayClipAtPoint(clack, Camera.main.transform.position);
			// No ForceMode given, so this is a one-frame Force rather than an impulse.
			gameObject.rigidbody.AddForce(Vector3.up *3);
			timeLastCollision = Time.time;
		}
		
		if(myCollider.gameObject.name == "Ball Stopper Left"){			// Stopps ball
			gameObject.rigidbody.velocity = new Vector3(0,0,-1);
		}
	}
	
	public virtual IEnumerator OnTriggerEnter (Collider other)	{			// Moves ball back to starting point
		// ballReturned blocks a second return while the 2.5 s wait and the move are still running.
		if (other.gameObject.name == "Return Ball Trigger" && ballReturned == true) {		// Return Ball
			ballReturned = false;
			yield return new WaitForSeconds(2.5f);
			StartCoroutine(MoveObject(gameObject, gameObject.transform.position,
			               new Vector3(6.1f, 4.2f, 0.4f), 2,
			               gameObject.transform.rotation, Quaternion.identity));
		}	
	}

	public virtual IEnumerator MoveObject (GameObject moveObject, Vector3 startPos,	Vector3 endPos,
					float time, Quaternion startRotation, Quaternion endRotation) {	// Moves object from one point to another
		float i = 0.0f;
		// time 2 gives rate 0.5, so i reaches 1 after about 2 seconds of frames.
		float rate = 1.0f/time;
		
		// Lerp and Slerp clamp i to 1, so an overshooting last step still lands exactly on endPos.
		while (i < 1.0f) {
			i += Time.deltaTime * rate;
			// Checked every frame because the object may be destroyed during the move.
			if (moveObject) moveObject.transform.position = Vector3.Lerp(startPos,	endPos, i);
			if (moveObject) moveObject.transform.rotation = Quaternion.Slerp(startRotation,	endRotation, i);
			yield return null;		
		}
		// Sets the velocity of this script's own object, whichever object was moved.
		gameObject.rigidbody.velocity = new Vector3(0,0,-10);			// Sets ball velocity
		ballReturned = true;
	}
}
