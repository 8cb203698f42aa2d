using UnityEngine;
using System.Collections;

[System.Serializable]
public class Baseball : MonoBehaviour {

	public AudioClip[]	sfxHit;		 		// Sound effect on collision with bat
	public AudioClip	sfxLaunch;		 	// Sound effect on launch

	public virtual void Start () {
		// Launch velocity; the bat hit below scales this, e.g. (7, 6, -4) × 2.25 gives (15.75,
		// 13.5, -9).
		gameObject.rigidbody.velocity = new Vector3(7, 6, -4);			// Start ball movement
		AudioSource.PlayClipAtPoint(sfxLaunch, Camera.main.transform.position);	// Play launch soundeffect
		StartCoroutine(Die());											// Destroys object after x Seconds
	}
	
	public virtual void OnCollisionEnter (Collision col) {
	// Collision with bat, changes velocity, plays random sfx
		if (col.gameObject.name == "Bat") {	
			// Scales whatever velocity the ball has at contact, so repeated bat hits keep
			// multiplying it.
			gameObject.rigidbody.velocity *= 2.25f;
			gameObject.rigidbody.AddForce(Vector3.up *20, ForceMode.Impulse);
			// sfxHit must not be empty. The int Random.Range excludes its upper bound, so the
			// index stays within 0..Length-1.
			AudioSource.PlayClipAtPoint(sfxHit[Random.Range(0, sfxHit.Length)], Camera.main.transform.position);
		}
	}
	
	public virtual IEnumerator Die () {									// Destroys object
		yield return new WaitForSeconds(5);
		Destroy(gameObject);
	}
}
