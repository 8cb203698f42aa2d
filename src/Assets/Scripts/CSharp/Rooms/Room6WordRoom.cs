/*
 * Runs the word room: a model of a word is shown, and letter boxes spell that word. Start picks a
 * random word index and calls Reload. Reload clears the last round, moves to the next index and
 * spawns its model. It then starts CreateBoxes, which spawns colored boxes and, one frame later,
 * has CreateLetterBoxes paint the word's letters onto boxes found by name. Update raycasts from
 * the mouse every frame to push boxes and react to clicks on the hydrant, the fan and the answer
 * model. Clicking the answer runs LevelComplete, which grows and spins the model and then sets
 * reloadOption so that OnGUI shows the button that calls Reload again.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Script Handles All Interactions and Movement for the Word Room Level
/// </summary>

public class Room6WordRoom : MonoBehaviour {

	// Allows for Error-Prone User Interactions
	private bool canClick;

	// [FUNCTIONALITY] Words/Letters/Colors
	public AudioClip[] sfxFireworks;
	/// <summary>
	/// Emitters that Fireworks switches on at the end of a word and Reload switches off for the
	/// next round.
	/// </summary>
	public ParticleAnimator[] partFireworks1;
	/// <summary>
	/// Audio object made by Fireworks; Reload destroys it so that rounds don't pile up extra ones.
	/// </summary>
	private GameObject go;
	/// <summary>
	/// Instantiated at the answer when it is clicked; FanHit and Reload also set its force.
	/// </summary>
	public ParticleAnimator particleBox;
	/// <summary>
	/// One model per word; the index is shared with objNumber and matches the switch cases in
	/// CreateLetterBoxes, and only cases 0 to 9 paint letters.
	/// </summary>
	public GameObject[] wordRoomObject;
	/// <summary>
	/// Model instance for the current round; LevelComplete scales it, Update spins it and Reload
	/// destroys it.
	/// </summary>
	private GameObject curObject;
	public Texture2D reloadImg;
	/// <summary>
	/// Set only when LevelComplete's animation ends; it gates the slow spin in Update and the
	/// reload button in OnGUI until Reload clears it.
	/// </summary>
	private bool reloadOption;

	// [FUNCTIONALITY] Boxes
	public GameObject[] boxPrefab;
	/// <summary>
	/// Each entry gets one box, named box1, box2 and so on in array order.
	/// </summary>
	public Transform[] boxPosition;
	
	/// <summary>
	/// Filled by CreateLetterBoxes so that slot k holds the box named "box"+k, which is the box
	/// spawned at boxPosition[k-1].
	/// </summary>
	public GameObject[] textBox;

	/// <summary>
	/// Moved forward by one in each CreateBoxes call and wrapped at boxPrefab.Length; it starts at
	/// 0, so the first round uses prefab 1 whenever there is more than one prefab.
	/// </summary>
	private int tempColorNum;
	/// <summary>
	/// Named only for indexes 0 to 4; a higher index keeps the previous name.
	/// </summary>
	private string boxColor;
	private int objNumber;

	// [FUNCTIONALITY] Fan
	public Animation aniFanBlade;

	// [FUNCTIONALITY] FireHydrant

	public GameObject hydrant;
	public ParticleAnimator partHydrant;
	public AudioClip sfxHydrant;

	// [FUNCTIONALITY] Sound Clips

	public AudioClip sfxClick;
	public AudioClip sfxTouch;

	private bool firstRound;
	private float timeLastHit;

	/// <summary>
	/// Blocks a second LevelComplete while a finished word is still shown; Reload clears it.
	/// </summary>
	private bool wordComplete;

	// [FUNCTIONALITY] Misc
    private Vector3 newRotation;

	public void Start() {
		// The lite version cycles through the first three words only. Reload adds one before use,
		// so a pick of 2 here shows word 0 first.
		if (UniversalScript.liteVersion)
			objNumber = Random.Range(0,3);
		else objNumber = Random.Range(0, wordRoomObject.Length);
		UniversalScript.levelNumber = 6;
		Reload();
	}
	
	public void Update() {

		// While instructions are on screen, no input is handled and the model doesn't spin.
		if (GameMusic.displayInstructions == true) return;

		// Mouse Ray
		RaycastHit hit = new RaycastHit();
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray, out hit))
		{
			// Boxes react to hovering, not clicking: each frame the cursor is over one, it gets an
			// impulse (y from 10 to 59, z 90) and the touch sound plays again.
			if (hit.transform.tag == "Box")
			{
				hit.collider.rigidbody.AddForce(new Vector3(0, Random.Range(10, 60), 90), ForceMode.Impulse);
				AudioSource.PlayClipAtPoint(sfxTouch, Camera.main.transform.position, 1);
            }
			//On Mouse Click
			if (Input.GetMouseButtonDown(0))
			{
				if (hit.transform.tag == "FireHydrant") {
					hit.collider.rigidbody.AddForce(Vector3.forward * 150, ForceMode.Impulse);
					FireHydrantHit();
				}
				// The wordComplete check keeps repeat clicks from starting more completion
				// coroutines and fireworks.
				if (hit.transform.tag == "WordRoomAnswer" && !wordComplete)
				{
					Instantiate(particleBox, hit.transform.position, Quaternion.identity);
					StartCoroutine(LevelComplete());
				}
				//Clicking on Fan - Sound and Behavior
				if (hit.transform.tag == "Fan")
					FanHit();
			}
		}

		//Rotate Model after Completing
		if (reloadOption == true && curObject) {
			// After completion the model spins at 30 degrees per second, carrying on from the
			// angle LevelComplete left in newRotation.
			newRotation.y += 30 * Time.deltaTime;
			Quaternion rotation = curObject.transform.rotation;
			// Only the y angle is kept, so any x or z tilt is cleared.
			rotation.eulerAngles = new Vector3(0, newRotation.y, 0);
			curObject.transform.rotation = rotation;
		}

	}
	
	//AUDIO + VISUAL: Spinning Fire Hydrant - On Touch

	public virtual void FireHydrantHit() {
		AudioSource.PlayClipAtPoint(sfxHydrant, Camera.main.transform.position, 0.8f);
		// Each click flips the spray: an emitting hydrant stops and turns red, and a stopped one
		// starts and turns green.
		if (partHydrant.particleEmitter.emit == true) {
			hydrant.renderer.material.mainTexture = Resources.Load("FireHydrant/FireHydrantRed") as Texture;
			partHydrant.particleEmitter.emit = false;
		} else {
			hydrant.renderer.material.mainTexture = Resources.Load("FireHydrant/FireHydrantGreen") as Texture;
			partHydrant.particleEmitter.emit = true;
		}
	}
	
	//AUDIO + VISUAL: Fan - Rotate Blades

	public virtual void FanHit() {
		AudioSource.PlayClipAtPoint(sfxClick, Camera.main.transform.position);
		// With no fan animation assigned only the click sound plays. Starting the fan sets a
		// sideways force of 2 on the x axis for the hydrant and box particles, and stopping it
		// sets that force back to zero.
		if (aniFanBlade) {
			if (aniFanBlade.isPlaying) {
				aniFanBlade.Stop();
				partHydrant.force = new Vector3(0,0,0);
				particleBox.force = new Vector3(0,0,0);
			} else { 
				aniFanBlade.Play();
				partHydrant.force = new Vector3(2,0,0);
				particleBox.force = new Vector3(2,0,0);
			}
		}
	}
	
	//BASIC [FUNCTIONALITY] For Each Level: Completion of Word

	public virtual IEnumerator LevelComplete()
	{
		canClick = false;
		wordComplete = true;

		//Victory Effects
		Fireworks(sfxFireworks[0]); 

		//Object Lerpping and Rotation
		Vector3 startScale = curObject.transform.localScale;
		// The target is 2.5 times the start on each axis; a scale of (1,1,1) grows to
		// (2.5,2.5,2.5).
		Vector3 endScale = Vector3.Scale(startScale, new Vector3(2.5f, 2.5f, 2.5f));
		newRotation = curObject.transform.rotation.eulerAngles;
		// This is added once per frame, not scaled by time, so the spin during growth is faster at
		// higher frame rates; at 60 fps and 10 degrees per step that is 600 degrees per second.
		float rotationSpeed = Random.Range(8f, 22f);

    	float i = 0.0f;
    	// With this rate i reaches 1 after about three seconds. The last step can pass 1, but
    	// Vector3.Lerp clamps, so the scale ends exactly at endScale.
    	float rate = 1.0f / 3.0f;
    	while (i < 1.0f)
    	{
       		i += Time.deltaTime * rate;
			newRotation.y += rotationSpeed;
			curObject.transform.localScale = Vector3.Lerp(startScale, endScale, i);
			Quaternion rotation = curObject.transform.rotation;
			rotation.eulerAngles = new Vector3(0, newRotation.y, 0);
			curObject.transform.rotation = rotation;
	        yield return null;
    	}
    	// Hands the model to the slow spin in Update and shows the reload button.
    	reloadOption = true;
    	canClick = true;
	}

	//AUDIO + VISUAL: Level Complete - Particle Fireworks
	
	public virtual void Fireworks(AudioClip clip) {

		//Turn on emitters
		for (var x = 0; x < partFireworks1.Length; x++)
			partFireworks1[x].particleEmitter.emit = true;

		//Audio Source
		go = new GameObject("Fireworks Audio");
		// Placed at the camera so the clip plays at full, non-positional loudness; Fireworks never
		// removes it, and Reload does.
		go.transform.position = Camera.main.transform.position;
		var fireAudio = go.AddComponent(typeof(AudioSource)) as AudioSource;
		fireAudio.clip = clip;
		fireAudio.volume = 0.6f;
		fireAudio.loop = false;
		fireAudio.Play();
	}

	//BASIC [FUNCTIONALITY] For Each Level: Coloring Individual Boxes

	public virtual IEnumerator CreateBoxes()
	{
		//Individual Box Color
		tempColorNum = ((tempColorNum + 1) % boxPrefab.Length);
		// Index 0 is blue, 1 purple, 2 yellow, 3 green and 4 lavender.
		var num = tempColorNum;
		if (num == 0)
			boxColor = "blue";
		else if (num == 1)
			boxColor = "purple";
		else if (num == 2)
			boxColor = "yellow";
		else if (num == 3)
			boxColor = "green";
		else if (num == 4)
			boxColor = "lavender";

		//Actual Box Creation
		for (var x = 0; x < boxPosition.Length; x++) {
			// Every box this round uses the same color prefab and is flipped 180 degrees about z;
			// the name (x+1) is what CreateLetterBoxes searches for.
			GameObject tempBox = (GameObject)Instantiate(boxPrefab[tempColorNum], boxPosition[x].transform.position, Quaternion.Euler(0, 0, 180));
			tempBox.name = "box" + (x+1); 
		}

		// Waiting one frame lets the Destroy calls from Reload take effect, so that
		// GameObject.Find doesn't return the last round's boxes, which have the same names.
		yield return null;

		//Mouse Click Enabled
		canClick = true;

		//Creation of Letters on Boxes
		CreateLetterBoxes(objNumber, boxColor);
	}


	//BASIC [FUNCTIONALITY] For Each Level: Creation of Each Level

	public virtual void CreateLetterBoxes(int obj, string colorChoice) {

		//Finding Boxes in Scene
		for (var x = 0; x < textBox.Length-1; x++)
				textBox[x] = GameObject.Find("box"+x);

		//Placement of Letters onto Boxes
		switch (obj) {

				//Basket Ball
				case 0:
					// Two-word names use two rows of slots, here 7 to 12 and 16 to 19; one-word
					// names start at slot 7 or 8.
					textBox[7].renderer.sharedMaterial = (Material)Resources.Load("Uppercase/B");
					textBox[8].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/a");
					textBox[9].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/s");
					textBox[10].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/k");
					textBox[11].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/e");
					textBox[12].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/t");
					textBox[16].renderer.sharedMaterial = (Material)Resources.Load("Uppercase/B");
					textBox[17].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/a");
					textBox[18].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/l");
					textBox[19].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/l");
					break;

				//Tree
				case 1:
					textBox[8].renderer.sharedMaterial = (Material)Resources.Load("Uppercase/T");
					textBox[9].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/r");
					textBox[10].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/e");
					textBox[11].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/e");
					break;

				//Cat
				case 2:
					textBox[8].renderer.sharedMaterial = (Material)Resources.Load("Uppercase/C");
					textBox[9].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/a");
					textBox[10].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/t");
					break;

				//Chair
				case 3:
					textBox[7].renderer.sharedMaterial = (Material)Resources.Load("Uppercase/C");
					textBox[8].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/h");
					textBox[9].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/a");
					textBox[10].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/i");
					textBox[11].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/r");
					break;

				//Door
				case 4:
					textBox[8].renderer.sharedMaterial = (Material)Resources.Load("Uppercase/D");
					textBox[9].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/o");
					textBox[10].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/o");
					textBox[11].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/r");
					break;

				//Fire Hydrant
				case 5:
					textBox[8].renderer.sharedMaterial = (Material)Resources.Load("Uppercase/F");
					textBox[9].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/i");
					textBox[10].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/r");
					textBox[11].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/e");
					textBox[14].renderer.sharedMaterial = (Material)Resources.Load("Uppercase/H");
					textBox[15].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/y");
					textBox[16].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/d");
					textBox[17].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/r");
					textBox[18].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/a");
					textBox[19].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/n");
					textBox[20].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/t");
					break;

				//Mouse
				case 6:
					textBox[7].renderer.sharedMaterial = (Material)Resources.Load("Uppercase/M");
					textBox[8].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/o");
					textBox[9].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/u");
					textBox[10].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/s");
					textBox[11].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/e");
					break;

				//Pool
				case 7:
					textBox[8].renderer.sharedMaterial = (Material)Resources.Load("Uppercase/P");
					textBox[9].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/o");
					textBox[10].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/o");
					textBox[11].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/l");
					break;

				//Box
				case 8:
					textBox[8].renderer.sharedMaterial = (Material)Resources.Load("Uppercase/B");
					textBox[9].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/o");
					textBox[10].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/x");
					break;

				//Bowling Pin
				case 9:
					textBox[7].renderer.sharedMaterial = (Material)Resources.Load("Uppercase/B");
					textBox[8].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/o");
					textBox[9].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/w");
					textBox[10].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/l");
					textBox[11].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/i");
					textBox[12].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/n");
					textBox[13].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/g");
					textBox[16].renderer.sharedMaterial = (Material)Resources.Load("Uppercase/P");
					textBox[17].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/i");
					textBox[18].renderer.sharedMaterial = (Material)Resources.Load("Lowercase/n");
					break;

				//No Active Word
				default:
					//Should Never Happen
					break;
			}
	}

	//BASIC [FUNCTIONALITY] For Each Level: Creation of Each Level

	public virtual void Reload() {

		//Destroying All Previous Game Objects

		var answers = GameObject.FindGameObjectsWithTag("WordRoomAnswer");
		// Removes the last round's answer model and any other object tagged as an answer.
		foreach (GameObject answer in answers)
			Destroy(answer);

		timeLastHit = Time.time;
		firstRound = false;

		// Boxes are destroyed here and rebuilt by CreateBoxes, which Reload starts further down.
		var destroyBox = GameObject.FindGameObjectsWithTag("Box");
		foreach (GameObject box in destroyBox)
			Destroy(box);
		
		//Turn off Emitters [Fireworks]
		for (var x = 0; x < partFireworks1.Length; x++)
			partFireworks1[x].particleEmitter.emit = false;
		
		//Detroy GameObjects [Avoidance of Multiple]
		if (curObject)
			Destroy(curObject);
		// Only one fireworks audio object exists per round, and it is removed here.
		if (go)
			Destroy(go);
		
		//Disable Reload Buttons
		particleBox.force = new Vector3(0,0,0);
		// Hides the reload button and stops the slow spin until the next word is done.
		reloadOption = false;

		//Object Number [Incremental]
		if (UniversalScript.liteVersion)
			objNumber = (objNumber+1) % 3;
		else objNumber = (objNumber + 1) % wordRoomObject.Length;
		// The new model always appears at the same spot, turned 180 degrees about y to face the
		// camera.
		curObject = (GameObject)Instantiate(wordRoomObject[objNumber], new Vector3(-1.4f, -0.7f, 3.4f), Quaternion.Euler(0, 180, 0));

		//Create New Boxes
		StartCoroutine(CreateBoxes());

		// Cleared last, so the new answer becomes clickable only once the new round is fully set
		// up.
		wordComplete = false;
	}
	
	//FUNCTIONALITY: OnGUI Class

	public virtual void OnGUI() {
		if (reloadOption == true) {
			// A 130 by 130 pixel button with its left edge 80 pixels left of center and its top
			// 150 pixels above the bottom of the screen.
			if (GUI.Button (new Rect(Screen.width * 0.5f - 80,Screen.height - 150,130,130), reloadImg)) 
				Reload();
		}
	}
}
