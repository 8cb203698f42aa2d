/*
 * Drives a spinning-top level in which horizontal mouse movement builds up speed. Update turns
 * that speed into the object's yaw, the looping spin sound's pitch and a progress bar drawn in
 * OnGUI, and passes it to Bubbles to pick a particle state. When speed passes 49, Bubbles starts
 * LevelComplete and SfxBoom. These scale the object up, play the explosion and boom sounds, and
 * finally raise reloadOption. The reload button then calls Reload on the Room3Tops component of
 * the main camera. Objects named "Baseball Stuff(Clone)" also spawn an environment and balls and
 * animate a "Bat".
 */
using System.Collections;

[System.Serializable()]
public class TopScript : UnityEngine.MonoBehaviour {
	[System.NonSerialized]
	public static  bool complete;
	[System.NonSerialized]
	public static  bool reloadOption;
	
	public UnityEngine.ParticleSystem bubbles;
	public UnityEngine.ParticleSystem bubbleExplosion;
	public  bool customEndScale;
	public  UnityEngine.Vector3 endScale;
	public  UnityEngine.Texture2D bgImage;
	public  UnityEngine.Texture2D fgImage;
	public  float highPitch = 1.3f;
	public  UnityEngine.ParticleSystem hydrantBubbles;
	public  float lowPitch = 0.7f;
	public  UnityEngine.GameObject prefBaseballEnv;
	public  UnityEngine.GameObject prefBall;
	public  UnityEngine.Transform prefBallLoc;
	public  UnityEngine.Texture2D reloadImg;
	public  UnityEngine.AudioClip sfxBoom;
	public  float sfxBoomPitchSpeed;
	public  UnityEngine.AudioClip sfxExplosion;
	public  UnityEngine.AudioClip sfxSpin;
	private  int bubbleCase;
	private  UnityEngine.GUIStyle barStyle;
	private  bool boomActivated;
	private  float distMoved;
	private  UnityEngine.GameObject go;
	private  bool guiOn;
	private  float instBall;
	private  float newRotation;
	private  UnityEngine.Vector3 oldMousePosition;
	private  UnityEngine.Vector3 oldTouchPosition;
	private  float speed;
	private  UnityEngine.AudioSource source;
	private  UnityEngine.Vector3 startScale;
	public virtual void Start () {
		startScale = transform.localScale;
		if (!customEndScale) {
			// Without a custom end scale, the object grows to 1.7 times its start size, for
			// example (1,1,1) to (1.7,1.7,1.7).
			endScale = UnityEngine.Vector3.Scale (startScale, new UnityEngine.Vector3 (1.7f, 1.7f, 1.7f));
		}
		sfxBoomPitchSpeed = 0;
		boomActivated = false;
		reloadOption = false;
		complete = false;
		guiOn = false;
		newRotation = transform.rotation.eulerAngles.y;
		guiOn = true;
		// The systems keep playing with emission off, so Bubbles only has to toggle
		// enableEmission.
		if (bubbles) {
			bubbles.Play ();
			bubbles.enableEmission = false;
		}
		if (bubbleExplosion) {
			bubbleExplosion.Play ();
			bubbleExplosion.enableEmission = false;
		}
		AddSong (sfxSpin);
		if ((gameObject.name == "Baseball Stuff(Clone)")) {
			UnityEngine.Object.Instantiate (prefBaseballEnv, UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity);
		}
	}
	public virtual void Update () {
		if ((GameMusic.displayInstructions)) {
			return ;
		}
		// This is the horizontal mouse travel in pixels since the last frame. oldTouchPosition
		// starts at zero, so the first frame counts the whole mouse x.
		distMoved = UnityEngine.Mathf.Abs (UnityEngine.Input.mousePosition.x - oldTouchPosition.x);
		oldTouchPosition.x = UnityEngine.Input.mousePosition.x;
		if (!complete) {
			if (!(distMoved <= 1)) {
				// The limit is checked before adding, so speed can end slightly above 50, for
				// example 49.9 plus 0.2.
				if (!(speed >= 50)) {
					speed += 12 * UnityEngine.Time.deltaTime;
				}
			}
			// Travel between 0.01 and 1 pixel leaves speed unchanged.
			if (!(distMoved >= 0.01f)) {
				speed -=  2 * UnityEngine.Time.deltaTime;
			}
			if (!(speed >= 0)) {
				speed = 0;
			}
			if (!(((speed / 50) >= 0.1f))) {
				sfxBoomPitchSpeed = 0;
			}
			else {
				// Speed 20 gives 0.4 × 2.5 = 1.0. Speed 5 gives 0.25, which is clamped up to
				// lowPitch. Speeds of 26 or more reach highPitch.
				sfxBoomPitchSpeed = UnityEngine.Mathf.Clamp (((speed / 50) * 2.5f), lowPitch, highPitch);
			}
			if ((gameObject.name == "Baseball Stuff(Clone)")) {
				// A ball spawns at most once every 0.8 seconds. Because instBall starts at 0, the
				// first ball appears once Time.time passes 0.8.
				if (!(((UnityEngine.Time.time - instBall)) <= 0.8f)) {
					instBall = UnityEngine.Time.time;
					UnityEngine.Object.Instantiate (prefBall, prefBallLoc.position, UnityEngine.Quaternion.identity);
				}
			}
		}
		else if (!(speed <= 0)) {
			// After completion, speed falls by 5 per second and the spin sound is silenced with
			// pitch 0.
			speed = UnityEngine.Mathf.Clamp ((speed - 5 * UnityEngine.Time.deltaTime), 0, 50);
			sfxBoomPitchSpeed = 0;
		}
		// The step is per frame, not per second: speed 50 turns the object 30 degrees each frame.
		newRotation = (newRotation + 0.6f * speed) % 360;
		// The baseball object spins the opposite way.
		if ((gameObject.name == "Baseball Stuff(Clone)")) {
			var rotY = newRotation * -1;
			var temp_Euler = transform.rotation;
			var temp_Vector3 = temp_Euler.eulerAngles;
			temp_Vector3.y = rotY;
			temp_Euler.eulerAngles = temp_Vector3;
			transform.rotation = temp_Euler;
		}
		else {
			var rotY = newRotation;
			var temp_Euler = transform.rotation;
			var temp_Vector3 = temp_Euler.eulerAngles;
			temp_Vector3.y = rotY;
			temp_Euler.eulerAngles = temp_Vector3;
			transform.rotation = temp_Euler;
		}
		Bubbles (speed);
		if ((source)) {
			source.pitch = sfxBoomPitchSpeed;
		}
	}
	public virtual void Bubbles (float curSpeed) {
		// Below 3 the particles are off. From 3 to 49 inclusive the bubbles are on. Above 49 the
		// explosion and completion start.
		if (!(curSpeed >= 3)) {
			bubbleCase = 1;
		}
		if (!(curSpeed < 3) && !(curSpeed > 49)) {
			bubbleCase = 2;
		}
		if (!(curSpeed <= 49)) {
			bubbleCase = 3;
		}
		switch (bubbleCase) {
			case 1:
			if ((bubbles)) {
				bubbles.enableEmission = false;
			}
			if ((bubbleExplosion)) {
				bubbleExplosion.enableEmission = false;
			}
			break;
			case 2:
			if ((bubbles)) {
				bubbles.enableEmission = true;
				// Speed 20 gives a start size of 0.3.
				bubbles.startSize = (curSpeed * 0.015f);
			}
			if ((bubbleExplosion)) {
				bubbleExplosion.enableEmission = false;
			}
			break;
			case 3:
			if ((bubbles)) {
				bubbles.enableEmission = false;
			}
			if ((bubbleExplosion)) {
				bubbleExplosion.enableEmission = true;
			}
			// This runs every frame while speed stays above 49. The complete and boomActivated
			// guards make the later coroutines end at once.
			StartCoroutine (LevelComplete ());
			StartCoroutine (SfxBoom ());
			break;
		}
	}
	public virtual void OnGUI () {
		barStyle = new UnityEngine.GUIStyle (UnityEngine.GUI.skin.label);
		barStyle.margin = new UnityEngine.RectOffset (10, 10, 10, 10);
		if (guiOn) {
			if (!complete) {
				var posX = ((UnityEngine.Screen.width * 0.5f) - 150);
				var posY = ((UnityEngine.Screen.height * 0.200000f));
				// The inner group clips the foreground to barDisplay × 260 pixels, so speed 25
				// shows 130 pixels. A full bar is 260 of the 300 pixels.
				var barDisplay = UnityEngine.Mathf.Clamp ((speed * 0.02f), 0, 1);
				UnityEngine.GUI.BeginGroup (new UnityEngine.Rect (posX, posY, 300, 70));
				UnityEngine.GUI.Box (new UnityEngine.Rect (0, 0, 300, 70), bgImage, barStyle);
				UnityEngine.GUI.BeginGroup (new UnityEngine.Rect (0, 0, (barDisplay * 260), 70));
				UnityEngine.GUI.Box (new UnityEngine.Rect (0, 0, 300, 70), fgImage, barStyle);
				UnityEngine.GUI.EndGroup ();
				UnityEngine.GUI.EndGroup ();
			}
		}
		if ((reloadOption)) {
			if (UnityEngine.GUI.Button (new UnityEngine.Rect (((UnityEngine.Screen.width * 0.5f) - 80), (UnityEngine.Screen.height - 150), 130, 130), reloadImg)) {
				// The main camera must carry a Room3Tops component.
				var main =  (Room3Tops) UnityEngine.Camera.main.GetComponent (typeof(Room3Tops));
				main.Reload ();
			}
		}
	}
	public virtual System.Collections.IEnumerator LevelComplete () {
		// Setting complete before the first yield makes overlapping calls skip the whole body.
		if (!complete) {
			instBall = 0;
			complete = true;
			if ((gameObject.name == "Baseball Stuff(Clone)")) {
				var bat = UnityEngine.GameObject.Find ("Bat");
				startScale = bat.transform.localScale;
				endScale = startScale * 1.8f;
				var groundedPos = new UnityEngine.Vector3 (bat.transform.position.x, 0, bat.transform.position.z);
				bat.transform.position = groundedPos;
				transform.DetachChildren ();
				var startBatRot = bat.transform.rotation;
				var t = 0.0f;
				var groundedPos2 = new UnityEngine.Vector3 (bat.transform.position.x, 0, bat.transform.position.z);
				bat.transform.position = groundedPos2;
				// The bat's rigidbody stays frozen while it grows 1.8 times and turns upright over
				// about one second of frames.
				bat.rigidbody.constraints = UnityEngine.RigidbodyConstraints.FreezeAll;
				while (t < 1.0f) {
					t = t + UnityEngine.Time.deltaTime;
					bat.transform.localScale = UnityEngine.Vector3.Lerp (startScale, endScale, t);
					bat.transform.rotation = UnityEngine.Quaternion.Slerp (startBatRot, UnityEngine.Quaternion.identity, t);
					yield return null;
				}
				bat.rigidbody.constraints = UnityEngine.RigidbodyConstraints.None;
			}
			if ((gameObject.name == "Dice") || (gameObject.name == "Basketball(Clone)")) {
				var tops = UnityEngine.GameObject.FindGameObjectsWithTag ("Top");
				for (int i=0; i < tops.Length; ++i) {
					// The integer Random.Range overload excludes its maximum.
					// ForceMode.Acceleration ignores each top's mass.
					tops[i].rigidbody.AddForce (new UnityEngine.Vector3 (UnityEngine.Random.Range (-500, 500), UnityEngine.Random.Range (700, 900), UnityEngine.Random.Range (-200, 200)), UnityEngine.ForceMode.Acceleration);
					tops[i].transform.Rotate (new UnityEngine.Vector3 (UnityEngine.Random.Range (-500, 500), UnityEngine.Random.Range (700, 900), UnityEngine.Random.Range (-200, 200)));
				}
			}
			float scaleT = 0.0f;
			// At rate 0.25, the scale-up takes about four seconds.
			var rate = 0.25f;
			while (scaleT < 1.0f) {
				if ((bubbleExplosion)) {
					bubbleExplosion.enableEmission = true;
				}
				scaleT = scaleT + UnityEngine.Time.deltaTime * rate;
				transform.localScale = UnityEngine.Vector3.Lerp (startScale, endScale, scaleT);
				yield return null;
			}
			reloadOption = true;
		}
	}
	/// <summary>
	/// Plays the explosion, waits 0.6 seconds, then plays the boom every 0.49 seconds at volumes
	/// 1.0, 0.91 and so on down to about 0.01. That makes twelve plays, and the booms sound only if
	/// bubbleExplosion is assigned.
	/// </summary>
	public virtual System.Collections.IEnumerator SfxBoom () {
		if (!boomActivated) {
			boomActivated = true;
			UnityEngine.AudioSource.PlayClipAtPoint (sfxExplosion, UnityEngine.Camera.main.transform.position);
			yield return new UnityEngine.WaitForSeconds(0.600000f);
			float t = 1.0f;
			while (t >= 0f) {
				if ((bubbleExplosion)) {
					UnityEngine.AudioSource.PlayClipAtPoint (sfxBoom, UnityEngine.Camera.main.transform.position, t);
				}
				yield return new UnityEngine.WaitForSeconds(0.490000f);
				t = (t - 0.09f);
			}
		}
	}
	public virtual void AddSong (UnityEngine.AudioClip clip) {
		// Destroys earlier "Delete"-tagged audio objects so that only one spin loop remains. The
		// new object is tagged after the search, so it is not destroyed here.
		var trash = UnityEngine.GameObject.FindGameObjectsWithTag ("Delete");
		for (int i=0; i < (trash).Length; ++i) {
			UnityEngine.Object.Destroy (trash[i]);
		}
		go = new UnityEngine.GameObject ("Spin Audio");
		go.tag = "Delete";
		go.transform.position = UnityEngine.Camera.main.transform.position;
		source = (UnityEngine.AudioSource) go.AddComponent (typeof(UnityEngine.AudioSource));
		source.clip = clip;
		source.volume = 1;
		source.loop = true;
		source.Play ();
		// Pitch 0 keeps the loop silent until Update sets a pitch from speed.
		source.pitch = 0;
	}
}
