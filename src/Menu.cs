/*
 * Runs the main menu scene: a volume and options panel drawn with immediate-mode GUI, a quit
 * dialog, and blue boxes that pop upward under the mouse. Start finds or creates the music object,
 * resets the level number and switches that object's GuiScript into menu mode. OnGUI writes slider
 * values into UniversalScript's static volumes and applies them every pass. Update plays a select
 * sound when a volume drag ends, then raycasts under the mouse to push and re-letter boxes.
 * displayGui and quitOption switch the panel and the dialog and are always flipped together.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// Menu; Used to display GUI buttons for options and volume controller
/// </summary>
public class Menu : MonoBehaviour {
	public Texture2D imgArrow;
	public GameObject box;
	public bool displayDoors = false;
	public bool displayGui = true;
	/// <summary>
	/// Indexed by UniversalScript.doorOption, so it needs an icon for every value doorOption can
	/// take.
	/// </summary>
	public Texture2D[] doorToggleIcon;
	public GameObject gameMusic;
	public GameMusic gameMusicScript;
	/// <summary>
	/// Set by Start one frame after the scene begins; the stop-sign and No buttons toggle its
	/// menu-scene icon flag.
	/// </summary>
	public GuiScript guiScript;
	public GUISkin metalGuiSkin;
	public AudioClip Select;
	public Texture2D stopSign;
	private float iconWidth;
	private float iconHeight;
	private GameObject musicPlayer;
	/// <summary>
	/// Main volume as of the last select sound, which Update compares against to detect a finished
	/// slider drag.
	/// </summary>
	private float oldVol;
	private bool quitOption = false;
	private float timeLastHit;
	
	/// <summary>
	/// Written as a coroutine so it can wait one frame before reaching into the music object.
	/// </summary>
	public virtual IEnumerator Start () {
		// Screen.width / 10 is integer division before conversion to float, so a 1024×768 screen
		// gives 102 and 76.
		iconWidth = Screen.width / 10;
		iconHeight = Screen.height / 10;
		// Reuses a music object already present under its clone name; a new one is made at the
		// camera only when none is found.
		musicPlayer = GameObject.Find("Game Music(Clone)");
		if (!musicPlayer) {
			musicPlayer = (GameObject)Instantiate(gameMusic, Camera.main.transform.position, Quaternion.identity);
		}
		UniversalScript.levelNumber = 0;
		// Uses the current volume as a baseline, so the first mouse release plays no sound unless
		// the slider has moved.
		oldVol = UniversalScript.mainVol;
		yield return null;
		// Looks the object up again by its clone name instead of using musicPlayer, so this
		// depends on it being named "Game Music(Clone)".
		guiScript = (GuiScript)GameObject.Find("Game Music(Clone)").GetComponent(typeof(GuiScript));
		guiScript.displayIcons = false;
		guiScript.displayIconsMenuScene = true;
	}
	//OnGUI; Main volume music volume and doorop options. also plays a select sound when toggling doors
	public virtual void OnGUI () {
		// Set on every pass because GUI.skin applies only to the GUI calls that follow it in the
		// same pass.
		GUI.skin = metalGuiSkin;
		if (displayGui) {
			// The group's position and size are in icon cells. At 1024×768 it is a 204×456 area at
			// (204, 171), which clips the fixed 200×410 box.
			GUI.BeginGroup(new Rect(iconWidth * 2, iconHeight * 2.25f, iconWidth * 2, iconHeight * 6));
			GUI.Box(new Rect(0, 0, 200, 410), string.Empty);
			GUI.Label(new Rect(0, 10, 200, 30), "Menu");
			GUI.Label(new Rect(10, 50, 180, 20), "Main Volume");
			// Ranges 0 to 2 and goes to AudioListener.volume, which scales all sound, on every
			// pass while the panel is shown.
			UniversalScript.mainVol = GUI.HorizontalSlider(new Rect(10, 70, 180, 50), UniversalScript.mainVol, 0f, 2f);
			if (musicPlayer) AudioListener.volume = UniversalScript.mainVol;
			
			GUI.Label(new Rect(10, 110, 180, 20), "Music Volume");
			UniversalScript.musicVol = GUI.HorizontalSlider(new Rect(10, 130, 180, 50), UniversalScript.musicVol, 0f, 1f);
			if (musicPlayer) musicPlayer.audio.volume = UniversalScript.musicVol;
			
			// The icon reflects doorOption at draw time, so after DoorToggle the new icon appears
			// on the next GUI pass.
			if (GUI.Button(new Rect(10, 180, 40, 40), doorToggleIcon[UniversalScript.doorOption])) {
				AudioSource.PlayClipAtPoint(Select, Camera.main.transform.position);
				UniversalScript.DoorToggle();
			}
			GUI.Label(new Rect(60, 190, 100, 40), "Display Doors");
			if (GUI.Button(new Rect(10, 240, 40, 40), imgArrow)) {
				gameMusicScript = (GameMusic)GameObject.Find("Game Music(Clone)").GetComponent(typeof(GameMusic));
				gameMusicScript.SwitchSong();
			}
			GUI.Label(new Rect(60, 250, 100, 40), "Switch Song");
			// Hides the panel and the GuiScript menu icons and opens the quit dialog in their
			// place; No reverses all three.
			if (GUI.Button(new Rect(10, 290, 180, 100), stopSign)) {
				guiScript.displayIconsMenuScene = false;
				quitOption = true;
				displayGui = false;
			}
			GUI.EndGroup();
		}
		if (quitOption) {
			// A 200×300 dialog whose top left sits 100 left of and 150 above the screen centre.
			GUI.BeginGroup(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 150, 200, 300));
			GUI.Label(new Rect(1, 5, 198, 18), "Really Quit?");
			if (GUI.Button(new Rect(20, 40, 160, 30), "Yes")) {
				// In the lite build the GuiScript component is destroyed before the message scene
				// loads; otherwise the application quits, which does nothing inside the editor.
				if (UniversalScript.liteVersion) {
					Destroy(guiScript);
					Application.LoadLevel("LiteVersionMessage");
				} else {
					Application.Quit();
				}
			}
			if (GUI.Button(new Rect(20, 80, 160, 170), "No")) {
				quitOption = false;
				guiScript.displayIconsMenuScene = true;
				displayGui = true;
			}
			GUI.EndGroup();
		}
	}
	//Update; minor smash interaction. 
	public virtual void Update () {
		// Fires on the frame the left button is released, and only if the main volume moved, so a
		// slider drag gives one click at its end rather than one per frame.
		if (Input.GetMouseButtonUp(0) && oldVol != UniversalScript.mainVol) {
			AudioSource.PlayClipAtPoint(Select, Camera.main.transform.position);
			oldVol = UniversalScript.mainVol;
		}
		timeLastHit = Time.time;
		RaycastHit hit = new RaycastHit();
		// The ray is cast every frame with no click needed, so simply hovering over a box acts on
		// it.
		Ray mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(mouseRay, out hit) && hit.collider.gameObject.name == "Box Blue" ) {
			// The integer Range excludes its top, giving a force from 450 to 1499, and
			// Acceleration mode ignores the box's mass.
			hit.collider.rigidbody.AddForce(Vector3.up * Random.Range(450,1500), ForceMode.Acceleration);
			// Reads the tag of the object holding the rigidbody, which can be a parent of the hit
			// collider.
			if (hit.collider.rigidbody.tag == "Incomplete") {
				// Values 1 to 26 give Uppercase A to Z, 27 to 51 give Lowercase a to y, and 0
				// gives Lowercase z; for example, 27 loads Lowercase/a.
				int oldtexnum = Random.Range(0, 52);
				if (oldtexnum == 1) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/A");
				else if (oldtexnum == 2) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/B");
				else if (oldtexnum == 3) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/C");
				else if (oldtexnum == 4) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/D");
				else if (oldtexnum == 5) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/E");
				else if (oldtexnum == 6) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/F");
				else if (oldtexnum == 7) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/G");
				else if (oldtexnum == 8) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/H");
				else if (oldtexnum == 9) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/I");
				else if (oldtexnum == 10) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/J");
				else if (oldtexnum == 11) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/K");
				else if (oldtexnum == 12) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/L");
				else if (oldtexnum == 13) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/M");
				else if (oldtexnum == 14) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/N");
				else if (oldtexnum == 15) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/O");
				else if (oldtexnum == 16) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/P");
				else if (oldtexnum == 17) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/Q");
				else if (oldtexnum == 18) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/R");
				else if (oldtexnum == 19) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/S");
				else if (oldtexnum == 20) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/T");
				else if (oldtexnum == 21) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/U");
				else if (oldtexnum == 22) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/V");
				else if (oldtexnum == 23) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/W");
				else if (oldtexnum == 24) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/X");
				else if (oldtexnum == 25) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/Y");
				else if (oldtexnum == 26) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Uppercase/Z");
				else if (oldtexnum == 27) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/a");
				else if (oldtexnum == 28) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/b");
				else if (oldtexnum == 29) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/c");
				else if (oldtexnum == 30) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/d");
				else if (oldtexnum == 31) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/e");
				else if (oldtexnum == 32) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/f");
				else if (oldtexnum == 33) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/g");
				else if (oldtexnum == 34) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/h");
				else if (oldtexnum == 35) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/i");
				else if (oldtexnum == 36) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/j");
				else if (oldtexnum == 37) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/k");
				else if (oldtexnum == 38) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/l");
				else if (oldtexnum == 39) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/m");
				else if (oldtexnum == 40) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/n");
				else if (oldtexnum == 41) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/o");
				else if (oldtexnum == 42) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/p");
				else if (oldtexnum == 43) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/q");
				else if (oldtexnum == 44) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/r");
				else if (oldtexnum == 45) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/s");
				else if (oldtexnum == 46) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/t");
				else if (oldtexnum == 47) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/u");
				else if (oldtexnum == 48) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/v");
				else if (oldtexnum == 49) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/w");
				else if (oldtexnum == 50) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/x");
				else if (oldtexnum == 51) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/y");
				else if (oldtexnum == 0) hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/z");
				else hit.collider.renderer.sharedMaterial = (Material)Resources.Load("Lowercase/A");
				// Retags the collider's object. Later hovers still push the box, but when collider
				// and rigidbody share one object the Incomplete check fails, so it is re-lettered
				// only once.
				hit.collider.gameObject.tag = "Complete";
			}
		}
	}
}
