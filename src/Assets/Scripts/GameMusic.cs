using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameMusic : MonoBehaviour {

public float screenWidth;
public float iconWidth;
public float iconWidth2;
public float bgImageX;					// Posionion x of instruction background
public float bgImageY;					// Position y of instruction background
[System.NonSerialized]
public static bool displayInstructions;	// If instructions are shown
public GUISkin guiInstructionsSkin;		// GUI instruction skin
public string instructions;				// Text of instructions

public Texture2D	texBackground;		// background of instructions
public int 			trackNumber;		// Background music

public AudioClip[] 	musicTrack;											// Available Songs
public GuiScript	guiScript;

private AudioSource sfxLetter;

	public virtual void Awake () {
		// This object survives scene loads. The firstLoad flag lets only the first Awake pick and
		// start a track. Needs an AudioSource and a non-empty musicTrack.
		DontDestroyOnLoad(gameObject);										// Sets DontDestroyOnLoad
		if (UniversalScript.firstLoad) {									// On first time game is enterd
			trackNumber = Random.Range(0, musicTrack.Length);				// Select random song
			audio.clip = musicTrack[trackNumber];
			audio.volume = UniversalScript.musicVol;						// Sets Volume (just for start)
			audio.Play();
			UniversalScript.firstLoad = false;
		}
		// GuiScript must be on the same object. OnLevelWasLoaded writes into it.
		guiScript = (GuiScript) GetComponent (typeof (GuiScript));
	}

	public virtual IEnumerator OnLevelWasLoaded () {	// Repositioner music box, because its on scene Menu
		screenWidth = Screen.width;
		// Integer division happens before the float is stored, e.g. a width of 1024 gives 102, and
		// 64 for the /16 value below.
		iconWidth = guiScript.iconWidth = Screen.width/10;	// Variables for Icons
		iconWidth2 = guiScript.iconWidth2 = Screen.width/16;
		// Centres a window six icons wide and six tall. At 1024×768 this gives x = 512 - 306 = 206
		// and y = 384 - 192 = 192.
		bgImageX = Screen.width/2 - iconWidth*3;
		bgImageY = Screen.height/2 - iconWidth2*3;
		// The object persists, so it follows the new scene's camera.
		transform.position = Camera.main.transform.position;
	
		if(UniversalScript.doorOption == 0){							// Room Hub starts								
			Destroy(GameObject.FindWithTag("DoorPlus"));				// Doors disabled in option menu
			Destroy(GameObject.FindWithTag("DoorMinus"));
		}
		yield return null;												// 1 Frame delay for wait for "UniversalScript"
		// Any non-zero level shows its instructions on arrival. Level 0 hides them.
		if (UniversalScript.levelNumber != 0 ) displayInstructions = true;
			else displayInstructions = false;
		guiScript.loading = false;
		guiScript.displayIcons = true;
	}
	public virtual void SwitchSong () {									// Switches music, (function is called)
		// Wraps around, e.g. with 3 tracks, track 2 goes to 0.
		trackNumber = (trackNumber +1) % musicTrack.Length;
		audio.clip = musicTrack[trackNumber];
		audio.Play();
	}
	
	public virtual IEnumerator SayLetter (string letter, float pauseTime) {		// Says letter for Letter Recognition
		// Loads from a Resources/Letters folder by the letter's name. A missing clip loads as
		// null.
		AudioClip sayLetter = (AudioClip) Resources.Load("Letters/"+letter);		// Load clip
		GameObject sfxLetterObj = new GameObject("Sfx Letter");					// Create object
		sfxLetterObj.transform.position = Camera.main.transform.position;
		sfxLetter = (AudioSource) sfxLetterObj.AddComponent (typeof (AudioSource));	// Add component
		sfxLetter.clip = sayLetter;
		sfxLetter.volume = 2;
		sfxLetter.loop = false;
		sfxLetter.Play();
		AudioSource.PlayClipAtPoint(sayLetter, Camera.main.transform.position);		// Play clip
		// The object is removed after 1 second, so longer clips are cut off.
		yield return new WaitForSeconds(1);
		Destroy(sfxLetterObj);														// Destroy clip
	}
	
	public virtual void OnGUI () {							// Show instructions
		if (displayInstructions) {
			GUI.skin = guiInstructionsSkin;					// Set GUI skin
			// Levels outside 1..7, including 0, fall to the default text.
			switch ((int) UniversalScript.levelNumber) {	// Choose instruction dependent on level
			case 1:
				instructions = "Choose the Correct Letter \n\nIf Uppercase, choose Lowercase \nIf Lowercase choose Uppercase!";
				break;
			case 2:
				instructions = "Let's go BOWLING!!";
				break;
			case 3:
				instructions = "SPIN it Around!";
				break;
			case 4:
				instructions = "What can you BUILD? \n\nTo erase objects drag the eraser\nTo erase everything press the Reload Button";
				break;
			case 5:
				instructions = "Pick a STICKER \n\n To delete a sticker drag it off the screen \n\n To reload the level press the Reload Button";
				break;
			case 6:
				instructions = "What does this SPELL?";
				break;
			case 7:
				instructions = "Pop a BUBBLE";
				break;
			default:
				instructions = "Press to Start";
				break;
			}
			// Window size is six icon widths by six half-height units, matching the centring
			// offsets above.
			GUI.Window(0, new Rect(bgImageX, bgImageY,iconWidth*6,iconWidth2*6), DoMyWindow, "Instructions");
		}
	}
    
	public virtual void DoMyWindow (int windowID) {		// Display instruction window
		// The button fills the whole window, so a click anywhere closes it.
		if(GUI.Button (new Rect(0 ,0, iconWidth*6, iconWidth2*6), texBackground)) displayInstructions = false; 	// Click somewhere to close
		GUI.Label(new Rect(iconWidth, iconWidth*.1f, iconWidth*4, iconWidth*3), instructions);
	}	
}
