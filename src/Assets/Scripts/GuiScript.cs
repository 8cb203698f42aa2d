/*
 * Moves between rooms from clicks on door objects in the world, from the hub icon row or from the
 * menu-scene icon grid. DoorClicked steps UniversalScript.levelNumber, and RoomEnter plays a door
 * sound, shows a loading box, waits two seconds and loads the scene for the room number.
 * GameMusic.OnLevelWasLoaded later clears loading, turns displayIcons back on and rewrites the
 * icon widths for the new screen.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GuiScript : MonoBehaviour {

public bool 	canClick; 								// Make door cool down effect
public bool 	displayIcons;							// Display icons in hub
public bool		displayIconsMenuScene;					// Display icons in Menu
		
public float 	iconWidth;
public float 	iconWidth2;								// Variables for Icons
public float	iconHeight;

public bool 	loading;								// Display loading window

public Texture2D roomIcon1;
public Texture2D roomIcon2;
public Texture2D roomIcon3;
public Texture2D roomIcon4;
public Texture2D roomIcon5;
public Texture2D roomIcon6;
public Texture2D roomIcon7;							// Icons for rooms

public AudioClip sfxOpenDoor;						// Door opening sfx
public Texture2D imgLoading;							// Loading image
public GameMusic gameMusic;
				
	/// <summary>
	/// Icons show from creation until RoomEnter hides them.
	/// </summary>
	public GuiScript () {
		displayIcons = true;							// Display icons in beginning
	}

	public virtual void Start () {
		gameMusic = (GameMusic) GetComponent (typeof (GameMusic));
		loading = false;
		canClick = true;
		// Screen.width is an int, so these divisions truncate. At 1024 pixels wide, iconWidth is
		// 102 and iconWidth2 is 64.
		iconWidth = Screen.width/10;
		iconWidth2 = Screen.width/16;
		iconHeight = Screen.height/10;
	}
	
	public virtual void Update () {							// Check if door is pressed in hub
		if (Input.GetMouseButtonDown (0) && canClick) {		// Raycast mousepoint in world
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Because DoorClicked clears canClick, the trailing canClick test lets one click start
			// at most one room change.
			if (Physics.Raycast (ray, out hit) && hit.transform.tag == "DoorPlus" && canClick) DoorClicked("Plus");
			if (Physics.Raycast (ray, out hit) && hit.transform.tag == "DoorMinus" && canClick) DoorClicked("Minus");
		}
	}
	
	public virtual void DoorClicked (string direction) {	// One of the doors are clicked
		loading = true;										
		canClick = false;
		// Levels wrap within 1 to 7. Minus from 1 (or from 0 in the menu) gives 7, and Plus from 7
		// gives 1.
		if (direction == "Minus") {							// Minus is clicked
			UniversalScript.levelNumber -= 1;
			if (!(UniversalScript.levelNumber > 0)) UniversalScript.levelNumber = 7;
		}
		if (direction == "Plus") {							// Plus is clicked
			UniversalScript.levelNumber +=1;
			if (!(UniversalScript.levelNumber <8))	UniversalScript.levelNumber = 1;
		}
		StartCoroutine(RoomEnter((int) UniversalScript.levelNumber));	// SWitch Rooms
	}
	
	/// <summary>
	/// The icon buttons call this directly, so on that path levelNumber keeps its old value.
	/// </summary>
	public virtual IEnumerator RoomEnter (int roomNumber) {			// Room is entered in hub, caled by function above
		displayIcons = false;											// Display Icons off
		displayIconsMenuScene = false;
		// Level 0 is the menu scene, whose Menu component on the main camera draws its own GUI,
		// and that GUI is hidden here.
		if (UniversalScript.levelNumber == 0) {
			 Menu menuScript = (Menu) Camera.main.GetComponent(typeof(Menu));
			menuScript.displayGui = false;
		}
		AudioSource.PlayClipAtPoint (sfxOpenDoor, Camera.main.transform.position, .75f);
		GameMusic.displayInstructions = false;				// Instructions Off
		loading = true;										// Display loading screen
		yield return null;
		// canClick stays false for the whole wait, so door clicks are ignored until the new scene
		// is about to load.
		yield return new WaitForSeconds (2);				// Wait for cooldown
		canClick = true;
		switch (roomNumber) {								// Switch scenes
		case 1:
			Application.LoadLevel ("Room1Alphabet");
			break;
		case 2:
			Application.LoadLevel ("Room2Bowling");
			break;
		case 3:
			Application.LoadLevel ("Room3Tops");
			break;
		case 4:
			Application.LoadLevel ("Room4BuildingBlocks");
			break;
		case 5:
			Application.LoadLevel ("Room5Stickers");
			break;
		case 6:
			Application.LoadLevel ("Room6WordRoom");
			break;
		case 7:
			Application.LoadLevel ("Room7SwimmingPool");
			break;
		// An unknown number loads nothing, and loading stays true with the icons hidden.
		default:
			print ("Invalid room number for RoomEnter() on GUIScript");
			break;
		}
	}
	
	public virtual void OnGUI () {								// Display GUI
		// The loading box is inset by one and a half icon widths at each side and one icon width
		// at top and bottom.
		if (loading) 											
			GUI.Box (new Rect (iconWidth*1.5f, iconWidth, Screen.width - iconWidth*3, Screen.height - iconWidth*2), imgLoading);	// Display Laoding

		if (displayIcons) {										// Display Icons
			// Top row slot n sits at n icon widths. Slot 3 shows roomIcon4 and slot 7 shows
			// roomIcon3, yet each slot opens room n.
			if (GUI.Button (new Rect (iconWidth*1, 0, iconWidth, iconWidth2), roomIcon1)) StartCoroutine(RoomEnter(1));
			if (GUI.Button (new Rect (iconWidth*2, 0, iconWidth, iconWidth2), roomIcon2)) StartCoroutine(RoomEnter(2));
			if (GUI.Button (new Rect (iconWidth*3, 0, iconWidth, iconWidth2), roomIcon4)) StartCoroutine(RoomEnter(3));	// Order is different this time
			if (GUI.Button (new Rect (iconWidth*4, 0, iconWidth, iconWidth2), roomIcon5)) StartCoroutine(RoomEnter(4));
			if (GUI.Button (new Rect (iconWidth*5, 0, iconWidth, iconWidth2), roomIcon6)) StartCoroutine(RoomEnter(5));
			if (GUI.Button (new Rect (iconWidth*6, 0, iconWidth, iconWidth2), roomIcon7)) StartCoroutine(RoomEnter(6));
			if (GUI.Button (new Rect (iconWidth*7, 0, iconWidth, iconWidth2), roomIcon3)) StartCoroutine(RoomEnter(7));
			// The Menu button loads the scene straight away, skipping RoomEnter's sound, delay and
			// loading box.
			if (GUI.Button (new Rect(iconWidth*9, 0,iconWidth2, iconWidth2), "Menu")) Application.LoadLevel("Menu");
		}
		
		// A two-column grid at 4 and 5.5 icon widths, with rows every 1.5 icon heights starting at
		// 2. It uses the same texture-to-room mapping as the top row.
		if (displayIconsMenuScene) {							// Diplay Icons in menu scene			
			if (GUI.Button (new Rect (iconWidth*4, iconHeight*2, iconWidth*1.5f, iconHeight*1.5f), roomIcon1)) StartCoroutine(RoomEnter(1));
			if (GUI.Button (new Rect (iconWidth*5.5f, iconHeight*2, iconWidth*1.5f, iconHeight*1.5f), roomIcon2)) StartCoroutine(RoomEnter(2));
			if (GUI.Button (new Rect (iconWidth*4, iconHeight*3.5f, iconWidth*1.5f, iconHeight*1.5f), roomIcon4)) StartCoroutine(RoomEnter(3));
			if (GUI.Button (new Rect (iconWidth*5.5f, iconHeight*3.5f, iconWidth*1.5f, iconHeight*1.5f), roomIcon5)) StartCoroutine(RoomEnter(4));
			if (GUI.Button (new Rect (iconWidth*4, iconHeight*5, iconWidth*1.5f, iconHeight*1.5f), roomIcon6)) StartCoroutine(RoomEnter(5));
			if (GUI.Button (new Rect (iconWidth*5.5f, iconHeight*5, iconWidth*1.5f, iconHeight*1.5f), roomIcon7)) StartCoroutine(RoomEnter(6));
			if (GUI.Button (new Rect (iconWidth*4, iconHeight*6.5f, iconWidth*1.5f, iconHeight*1.5f), roomIcon3)) StartCoroutine(RoomEnter(7));
		}
	}
}
