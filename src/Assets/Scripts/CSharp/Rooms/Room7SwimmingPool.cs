/*
 * Runs the pool room: bubbles are spawned one at a time at bubblePos[0], grown each frame and
 * launched, with up to six counted at once. Clicking a launched bubble says its letter and glides
 * it to bubblePos[1], and the next click on any collider destroys it. Clicking the hydrant toggles
 * its spray. Reload resets the counters and flags that carry this cycle between frames.
 */
using UnityEngine;
using System.Collections;

public class Room7SwimmingPool : MonoBehaviour {
	public string[] aLowAlphabet;
	public string[] aUpAlphabet;
	int boxCount;
	/// <summary>
	/// Slots 0–2 hold three distinct letter indices and slot 3 picks one of them; values are stored
	/// as objects and cast back to int when read.
	/// </summary>
	public static UnityScript.Lang.Array randNum = new UnityScript.Lang.Array(new object[] { typeof(Vector2) });
	public bool bubbleComplete = true;
	public ParticleAnimator bubbleFountain;
	public GameObject[] bubblePos;
	public bool bubbleSelected;
	public static object correctLetter;
	bool canClick = true;
	GameMusic gmScript;
	GameObject newBubble;
	int numBubbles;
	public static int roomNumber;
	public static bool upperCase = true;
	public GameObject[] rm3Bubble;
	public GameObject rm3Hydrant;
	public ParticleEmitter rm3ParticleHydrant;
	public AudioClip sfxBoing;
	public AudioClip[] sfxBubblePop;
	public AudioClip sfxCreateBubble;
	public AudioClip sfxHydrant;
	float timeCreated;
	string touchBubbleName;
	public Rect windowRect;

	public virtual void Start () {
		windowRect = new Rect (Screen.width/2-150, Screen.height/2-100, 300, 200);

		UniversalScript.levelNumber = 7;
		gmScript = GameObject.Find("Game Music(Clone)").GetComponent<GameMusic>();
		Reload();
	}

	public virtual void Update () {
	 	// While instructions show, clicks, spawning and growth all pause.
	 	if (GameMusic.displayInstructions) return;

		//CLICK DETECTION
		if(Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray;
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast(ray, out hit)) {
				// With a bubble selected, a click on any collider repeats its letter, destroys it
				// by stored name and frees a spawn slot, skipping other click checks this frame.
				if(bubbleSelected) {
					AudioSource.PlayClipAtPoint(sfxBoing, Camera.main.transform.position, 1.0f);
					gmScript.StartCoroutine(gmScript.SayLetter(touchBubbleName.Substring(0, 1), 0.0f));
					GameObject go = GameObject.Find(touchBubbleName);
					Destroy(go);
					numBubbles -= 1;
					bubbleSelected = false;
					return;
				}
				if(hit.collider.gameObject.tag == "Complete" && hit.collider.gameObject && !bubbleSelected)
					StartCoroutine(PopBubble(hit.collider.gameObject));
				// Each hydrant click kicks it and flips the spray, with a green texture while
				// spraying and red when stopped.
				if(hit.collider.tag == "FireHydrant" && canClick) {
					hit.collider.rigidbody.AddForce(new Vector3(0, 0, 650), ForceMode.Impulse);
					AudioSource.PlayClipAtPoint(sfxHydrant, Camera.main.transform.position);
					if(!rm3ParticleHydrant.particleEmitter.emit) {
						rm3ParticleHydrant.particleEmitter.emit = true;
						rm3Hydrant.renderer.material.mainTexture = (Texture)Resources.Load("FireHydrant/FireHydrantGreen");
					}
					else {
						rm3ParticleHydrant.particleEmitter.emit = false;
						rm3Hydrant.renderer.material.mainTexture = (Texture)Resources.Load("FireHydrant/FireHydrantRed");
					}
				}
			}
		}
		//END CLICK DETECTION
		
		if(bubbleComplete && numBubbles < 6 && !(Time.time - timeCreated <= 0.5f)) {
			numBubbles += 1;
			RandomizeLetters();
			
			newBubble = (GameObject)Instantiate(rm3Bubble[Random.Range(0,rm3Bubble.Length)], bubblePos[0].transform.position, Quaternion.identity);
			boxCount += 1;
			// The name is the uppercase letter plus a running count, e.g. aUpAlphabet[2] + "5";
			// its first character is what gets spoken.
			newBubble.name = aUpAlphabet[(int)randNum[0]] + boxCount;
			newBubble.tag = "Incomplete";
			bubbleComplete = false;
		}
		if(newBubble) {
			// Scale grows by 10% per frame, so from 1.0 it passes 2.5 after ten frames (1.1^10 ≈
			// 2.59).
			if(newBubble.transform.localScale.x < 2.5f && !bubbleComplete)
				newBubble.transform.localScale = newBubble.transform.localScale + Vector3.Scale(newBubble.transform.localScale, new Vector3(0.1f, 0.1f, 0.1f));
			else if(!bubbleComplete && newBubble) {
				// After growing, one random impulse launches it; the Complete tag makes it
				// clickable and timeCreated starts the spawn delay.
				newBubble.collider.rigidbody.AddForce(new Vector3(Random.Range(-80f, 80f), Random.Range(14f, 20f), Random.Range(-20f, 33f)), ForceMode.Impulse);
				AudioSource.PlayClipAtPoint(sfxCreateBubble, Camera.main.transform.position);
				bubbleComplete = true;
				newBubble.tag = "Complete";
				timeCreated = Time.time;
			}
		}
	}

	public virtual IEnumerator PopBubble(GameObject bubbleToPop) { //Using Coroutines, allows delays in code
		AudioSource.PlayClipAtPoint(sfxBubblePop[Random.Range(0,sfxBubblePop.Length)], Camera.main.transform.position, 1.0f);
		bubbleToPop.renderer.enabled = false;
		touchBubbleName = bubbleToPop.name;

		gmScript.StartCoroutine(gmScript.SayLetter(touchBubbleName.Substring(0, 1), 0.0f));
		bubbleSelected = true;
		StartCoroutine( MoveObject(bubbleToPop, bubbleToPop.transform.position, bubblePos[1].transform.position, 1.2f, bubbleToPop.transform.rotation, Quaternion.identity));
		yield return new WaitForSeconds(1.2f);
		// A click during the 1.2-second glide may already have destroyed it, so it is checked
		// before being spun in place.
		if(bubbleToPop) {
			bubbleToPop.rigidbody.angularVelocity = new Vector3 (0, 1, 0);
			bubbleToPop.rigidbody.constraints = RigidbodyConstraints.FreezePosition;
		}
	}

	public virtual void RandomizeLetters() { //Randomizes letters shown
		randNum[0] = Random.Range(0,26);
		// Redraws until each index differs; Random.Range with ints excludes 26, giving 0–25.
		do {
			randNum[1] = Random.Range(0,26);
		} while ((int)randNum[1] == (int)randNum[0]);
		
		do {
			randNum[2] = Random.Range(0,26);
		} while ((int)randNum[2] == (int)randNum[1] || (int)randNum[2] == (int)randNum[0]);
		
		// Picks which of the three indices is the correct letter, in the case set by upperCase.
		randNum[3] = Random.Range(0,3);
		
		if(upperCase)
			correctLetter = aUpAlphabet[(int)randNum[(int)randNum[3]]];
		else
			correctLetter = aLowAlphabet[(int)randNum[(int)randNum[3]]];
	}
	
	public virtual IEnumerator MoveObject (GameObject moveObject, Vector3 startPos, Vector3 endPos, float time, Quaternion startRotation, Quaternion endRotation) {
        float i = 0.0f;
        // i rises by deltaTime/time, reaching 1 after about time seconds; Lerp and Slerp clamp it,
        // so the last step lands on the end values.
        float rate = 1.0f/time;
        while (i < 1.0f) {
            i += Time.deltaTime * rate;
            if(moveObject) moveObject.transform.position = Vector3.Lerp(startPos, endPos, i);
            if(moveObject) moveObject.transform.rotation = Quaternion.Slerp(startRotation, endRotation, i);
            yield return null;
        }
    }

	public virtual void Reload() {
		bubbleFountain.particleEmitter.emit = true;
		numBubbles = 0;
		bubbleComplete = true;
		bubbleSelected = false;
		timeCreated = Time.time;
	}
}
