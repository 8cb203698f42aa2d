/*
 * Runs seven interactive play rooms (0 to 6) and a room menu (-1) by moving this object between
 * camera poses and rebuilding each room's contents. The static roomNumber selects the behavior.
 * Update handles clicks on doors, bubbles, hydrants, blocks and the word room. FixedUpdate handles
 * dragging blocks in room 3 and stickers in room 5. OnGUI draws the navigation, volume,
 * build-icon, menu and reload buttons. Every room change goes through RoomEnter, which destroys
 * the tagged objects any room may have left and then spawns the new room's objects, while the
 * static canClick flag holds off navigation during camera moves and the word-room finish.
 */
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class PlayRoomScript : MonoBehaviour
{
	/// <summary>
	/// Shared click gate. Door clicks, the OnGUI buttons and room-2 hydrant clicks need it true. It
	/// is cleared when a door starts a move or LevelComplete begins. It is set again when
	/// MoveObject or LevelComplete finishes, or when CreateBoxes has spawned its boxes.
	/// </summary>
	[System.NonSerialized]
	public static bool canClick = true;

	/// <summary>
	/// Word-room box prefabs, one per color. CreateBoxes cycles through them by tempColorNum, and
	/// indices 0 to 4 map to the color names used in letter texture paths.
	/// </summary>
	public GameObject[] boxPrefab;

	[System.NonSerialized]
	public static bool topRoomReloaded;

	private Vector3 newRotation;
	public GameObject hydrant;
	public GameObject invisibleBackWall;
	public GameObject prefabLetter;
	public GameObject prefabCorrectLetter;

	[System.NonSerialized]
	public static bool letterTouched;

	[System.NonSerialized]
	public static bool answerLetter;

	[System.NonSerialized]
	public static int letterColor;

	[System.NonSerialized]
	public static int score;

	/// <summary>
	/// Current room. -1 is the menu and 0 to 6 are rooms, each also an index into cameraPosition.
	/// The menu in OnGUI briefly sets 10 to 16 to mark a choice before subtracting 10.
	/// </summary>
	[System.NonSerialized]
	public static int roomNumber;

	public GameObject[] prefabTops;

	public GameObject[] prefWall;

	public GameObject prefBears;

	public GameObject[] prefBuild;

	public GameObject rm0Boxes;

	public GameObject rm2Bubble;

	public GameObject rm2Hydrant;

	public GameObject rm4Hydrant;

	/// <summary>
	/// Only element 0 is used: it holds the random letter index for each new bubble in room 2.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array randNum = new UnityScript.Lang.Array(typeof(Vector2));

	public GameObject[] stickerSet;

	public GameObject[] origSticker;

	/// <summary>
	/// RoomEnter fills this for room 5 with each origSticker position moved 0.4 along -z. A sticker
	/// dropped off the chalkboard returns to the entry whose index is its name parsed as an
	/// integer.
	/// </summary>
	public Vector3[] origStickerLoc;

	/// <summary>
	/// CreateLetterBoxes fills these by looking up objects named "box" plus the slot number, then
	/// puts letter textures on slots 7 to 11.
	/// </summary>
	public GameObject[] textBox;

	public GameObject[] wordRoomObject;

	public ParticleSystem[] particleCorrect;

	public ParticleSystem particleIncorrect;

	public ParticleSystem particleBoxLetter;

	public ParticleAnimator rm4ParticleHydrant;

	public ParticleAnimator rm2ParticleHydrant;

	public ParticleAnimator rm2WaterFountain;

	public ParticleAnimator particleBox;

	public ParticleAnimator partHydrant;

	public ParticleAnimator[] partFireworks1;

	public AudioClip sfxBear;

	public AudioClip sfxBoing;

	public AudioClip sfxBoxLetter;

	public AudioClip sfxChh;

	public AudioClip[] sfxCorrect;

	public AudioClip sfxClick;

	public AudioClip[] sfxFireworks;

	public AudioClip sfxHydrant;

	public AudioClip[] sfxIncorrect;

	public AudioClip sfxTouch;

	public AudioClip sfxTunnelHit;

	public AudioClip sfxOpenDoor;

	public string[] aLowAlphabet;

	public string[] aUpAlphabet;

	public Texture2D[] texUpAlphabet;

	public Texture2D[] texLowAlphabet;

	[System.NonSerialized]
	public static bool upperCase = true;

	public Texture2D btnPlay;

	public Texture2D btnMenu;

	public Texture2D btnWords;

	public Texture2D btnQuit;

	public Texture2D[] buildIcon;

	public Texture2D reloadImg;

	/// <summary>
	/// Word-room box slots. CreateBoxes spawns one box per entry, offset from that slot.
	/// </summary>
	public Transform[] boxPosition;

	/// <summary>
	/// Camera poses. Entries 0 to 6 are the rooms and 7 is the menu. Entries 8 and 9 are jump
	/// points used when navigation wraps from room 6 to room 0 and from room 0 to room 6.
	/// </summary>
	public Transform[] cameraPosition;

	public Animation aniDoorPlus;

	public Animation aniFanBlade;

	/// <summary>
	/// Anchors: 4 is the bubble spawn point, 5 is where a popped bubble flies to, 8 is where
	/// building blocks appear and 10 is where the sticker set is placed.
	/// </summary>
	public GameObject[] letterPosition;

	/// <summary>
	/// Impulse strength along +z applied to the room-6 hydrant on each click.
	/// </summary>
	[System.NonSerialized]
	public static float force = 200f;

	/// <summary>
	/// Screen position of the latest mouse press. Update records it so FixedUpdate can ray-cast
	/// from it when picking stickers in room 5.
	/// </summary>
	private Vector3 hitPosition;

	/// <summary>
	/// Depth offset subtracted from z while a sticker sits on the chalkboard. Each pick adds 0.001,
	/// so a newly picked sticker lies further along -z than stickers placed before it. RoomEnter
	/// resets it to -1.101 on entering room 5.
	/// </summary>
	private float zIndex = 0.001f;

	/// <summary>
	/// Width of one of twelve button columns. Screen.width and 12 are both integers, so the
	/// division truncates: 1000 px gives 83.
	/// </summary>
	private float iconWidth;

	/// <summary>
	/// Time the last bubble finished growing. The next bubble spawns only after more than 0.5 s has
	/// passed since then.
	/// </summary>
	private float timeCreated;

	/// <summary>
	/// Running counter appended to bubble and building-block names so each spawned one gets a
	/// distinct name.
	/// </summary>
	private int boxCount;

	/// <summary>
	/// Bubbles currently in room 2. Spawning stops at 6, and the count drops when a popped bubble
	/// is clicked away.
	/// </summary>
	private int numBubbles;

	private int numIncorrect;

	private int objNumber;

	/// <summary>
	/// Build-icon page in room 3: 1 shows prefBuild 0 to 4, and 0 shows prefBuild 5 to 9.
	/// </summary>
	private int iconSet;

	/// <summary>
	/// Index of the current word-room box color, advanced once per CreateBoxes call.
	/// </summary>
	private int tempColorNum;

	private GUIStyle btnStyle;

	private string boxColor;

	private string sendColor;

	private string mouseBoxName;

	/// <summary>
	/// The string "Null" means no sticker is held. Otherwise these hold a sticker's object name,
	/// kept separately for touch input and mouse input.
	/// </summary>
	private string touchStickerName = "Null";

	private string touchStickerName2 = "Null";

	private string touchBubbleName;

	/// <summary>
	/// Word-room object spawned by RoomEnter(6). LevelComplete scales and spins it, and Update
	/// keeps it turning while the reload button shows.
	/// </summary>
	private GameObject curObject;

	[System.NonSerialized]
	public static object correctLetter;

	/// <summary>
	/// Latest fireworks audio object. Fireworks overwrites it on each call, so the reload button
	/// destroys only the last one created.
	/// </summary>
	private GameObject go;

	private GameObject mouseBoxSelected;

	private GameObject newBubble;

	private GameObject tempWall;

	private GameObject tempBears;

	private GameObject tempBoxSelected;

	private bool boxSelected;

	private bool bubbleComplete = true;

	/// <summary>
	/// True once PopBubble has shown a popped bubble. The next click in room 2 then destroys the
	/// bubble named by touchBubbleName and does nothing else.
	/// </summary>
	private bool bubbleSelected;

	private bool firstRound = true;

	/// <summary>
	/// Set by Update on each press and consumed by FixedUpdate in room 5. It carries a press from
	/// the per-frame loop to the fixed-rate loop.
	/// </summary>
	private bool mouseButtonClicked;

	private bool mouseStickerSelected;

	private bool moveStackBox;

	/// <summary>
	/// True once LevelComplete has finished. It shows the reload button and keeps curObject
	/// turning.
	/// </summary>
	private bool reloadOption;

	private bool titlePageOver;

	private bool touchAvailable = true;

	private bool touchBoxSelected;

	private bool touchStickerSelected;

	/// <summary>
	/// Stops LevelComplete from starting again until RoomEnter(6) sets up the next word.
	/// </summary>
	private bool wordComplete;

	public virtual void Start()
	{
		iconSet = 0;
		iconWidth = Screen.width / 12;
		timeCreated = Time.time;
		audio.volume = 0.3f;
		// Starting index for the word room. RoomEnter(6) advances it before use, so the first word
		// shown is the one after this random pick, wrapping at the array length.
		objNumber = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(wordRoomObject));
		// Start always opens on the menu: RoomEnter(-1) clears leftovers and puts the camera on
		// the cameraPosition[7] pose.
		roomNumber = -1;
		if (roomNumber != -1)
		{
			StartCoroutine_Auto(
				MoveObject(
					gameObject,
					new Vector3(
						cameraPosition[roomNumber].position.x,
						cameraPosition[roomNumber].position.y + 3,
						cameraPosition[roomNumber].position.z - 11),
						cameraPosition[roomNumber].position,
						0.5f,
						transform.rotation,
						cameraPosition[roomNumber].rotation));
		}
		RoomEnter(roomNumber);
	}

	public virtual void FixedUpdate()
	{
		// Room 3: while a block is held with the button down, it is lerped each step toward the
		// point where the cursor ray meets StackBlocksPlane, by a factor of 20 times the frame
		// time.
		if (roomNumber == 3)
		{
			Ray ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit[] array1 = null;
			// Mask -7 has every bit set except bits 1 and 2, so colliders on layers 1 and 2 are
			// skipped by this and the later ray casts.
			array1 = Physics.RaycastAll(ray1, 200, -7);
			if (boxSelected && Input.GetMouseButton(0))
			{
				for (int i = 0; i < UnityScript.Lang.Extensions.get_length(array1); i++)
				{
					RaycastHit raycastHit = array1[i];
					// An OutOfBounds hit clears boxSelected, so later steps stop dragging. The
					// release branch below still restores gravity, because moveStackBox stays set
					// until the button is up.
					if (raycastHit.collider.name == "OutOfBounds")
					{
						boxSelected = false;
					}
					if (raycastHit.collider.name == "StackBlocksPlane")
					{
						if (tempBoxSelected)
						{
							tempBoxSelected.transform.position = Vector3.Lerp(tempBoxSelected.transform.position, raycastHit.point, Time.deltaTime * 20);
						}
						return;
					}
				}
			}
			// Runs once on release. Update switched gravity off when the block was picked, so it
			// is turned back on here, and the velocity is zeroed so the block falls from rest.
			if (!Input.GetMouseButton(0) && moveStackBox)
			{
				if (tempBoxSelected)
				{
					tempBoxSelected.rigidbody.useGravity = true;
					tempBoxSelected.rigidbody.velocity = new Vector3(0, 0, 0);
				}
				boxSelected = false;
				moveStackBox = false;
			}
		}
		// Room 5 lets both touch and mouse drag stickers. Touch uses touchStickerName and
		// touchStickerSelected, and the mouse uses touchStickerName2 and mouseStickerSelected.
		if (roomNumber == 5)
		{
			if (Input.touchCount > 0)
			{
				Ray ray2 = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				RaycastHit[] array2 = null;
				array2 = Physics.RaycastAll(ray2, 200, -7);
				GameObject touchSticker = null;
				if (touchStickerName != "Null")
				{
					touchSticker = GameObject.Find(touchStickerName);
				}
				// On touch start, the first Sticker hit in the array is picked. Each non-sticker
				// hit checked before a sticker resets the name to "Null".
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					for (int j = 0; j < UnityScript.Lang.Extensions.get_length(array2); j++)
					{
						if (array2[j].collider.tag == "Sticker")
						{
							touchStickerName = array2[j].collider.name;
							touchStickerSelected = true;
							zIndex += 0.001f;
							AudioSource.PlayClipAtPoint(sfxClick, Camera.main.transform.position, 1);
							break;
						}
						else
						{
							touchStickerName = "Null";
						}
					}
				}
				// While dragging over the chalkboard, the sticker grows to 0.3 x 0.3 and targets
				// the hit point raised 0.5 and moved zIndex along -z. Over DragPlane it follows
				// the hit point raised 0.5 at its current scale. Slerp by 30 times the frame time
				// eases it toward the target.
				if (Input.GetTouch(0).phase == TouchPhase.Moved || (Input.GetTouch(0).phase == TouchPhase.Stationary && touchSticker))
				{
					for (int k = 0; k < UnityScript.Lang.Extensions.get_length(array2); k++)
					{
						if (array2[k].collider.tag == "ChalkBoard" && touchStickerSelected)
						{
							touchSticker.transform.position = Vector3.Slerp(touchSticker.transform.position, new Vector3(array2[k].point.x, array2[k].point.y + 0.5f, array2[k].point.z - zIndex), Time.deltaTime * 30);
							touchSticker.transform.localScale = new Vector3(0.3f, 0.1f, 0.3f);
							return;
						}
						else if (array2[k].collider.name == "DragPlane" && touchStickerSelected)
						{
							touchSticker.transform.position = Vector3.Slerp(touchSticker.transform.position, new Vector3(array2[k].point.x, array2[k].point.y + 0.5f, array2[k].point.z), Time.deltaTime * 30);
							return;
						}
					}
				}
				// On release, hits are checked in order. A ChalkBoard hit leaves the sticker where
				// it is. Each other hit checked before one sends the sticker back to its
				// origStickerLoc slot at scale 0.1, which requires its name to parse as an index
				// into that array.
				if ((Input.GetTouch(0).phase == TouchPhase.Ended) && touchStickerName != "Null")
				{
					touchStickerSelected = false;
					for (int l = 0; l < UnityScript.Lang.Extensions.get_length(array2); l++)
					{
						if (array2[l].collider.tag == "ChalkBoard")
						{
							AudioSource.PlayClipAtPoint(sfxTouch, Camera.main.transform.position, 1);
							touchStickerSelected = false;
							return;
						}
						touchSticker.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						touchSticker.transform.position = origStickerLoc[int.Parse(touchStickerName)];
						AudioSource.PlayClipAtPoint(sfxChh, Camera.main.transform.position, 0.5f);
					}
				}
			}
			// A press recorded by Update picks the first Sticker under hitPosition, using the same
			// rule as touch.
			if (mouseButtonClicked)
			{
				mouseButtonClicked = false;
				Ray ray3 = Camera.main.ScreenPointToRay(hitPosition);
				RaycastHit[] array3 = null;
				array3 = Physics.RaycastAll(ray3, 200, -7);
				for (int m = 0; m < UnityScript.Lang.Extensions.get_length(array3); m++)
				{
					if (array3[m].collider.tag == "Sticker")
					{
						touchStickerName2 = array3[m].collider.name;
						mouseStickerSelected = true;
						zIndex += 0.001f;
						AudioSource.PlayClipAtPoint(sfxClick, Camera.main.transform.position, 1);
						break;
					}
					else
					{
						touchStickerName2 = "Null";
					}
				}
			}
			else if (Input.GetMouseButton(0))
			{
				// While the button stays down, the held sticker follows the cursor. On the
				// chalkboard it is scaled to 0.3 and offset by zIndex; on DragPlane it is raised
				// 0.5 at scale 0.1.
				Ray ray4 = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit[] array4 = null;
				array4 = Physics.RaycastAll(ray4, 200, -7);
				GameObject mouseSticker = null;
				if (touchStickerName2 != "Null")
				{
					mouseSticker = GameObject.Find(touchStickerName2);
				}
				if (mouseSticker)
				{
					for (int n = 0; n < UnityScript.Lang.Extensions.get_length(array4); n++)
					{
						if (array4[n].collider.tag == "ChalkBoard" && mouseStickerSelected)
						{
							mouseSticker.transform.position = Vector3.Slerp(mouseSticker.transform.position, new Vector3(array4[n].point.x, array4[n].point.y, array4[n].point.z - zIndex), Time.deltaTime * 30);
							mouseSticker.transform.localScale = new Vector3(0.3f, 0.1f, 0.3f);
							return;
						}
						else if (array4[n].collider.name == "DragPlane" && mouseStickerSelected)
						{
							mouseSticker.transform.position = Vector3.Slerp(mouseSticker.transform.position, new Vector3(array4[n].point.x, array4[n].point.y + 0.5f, array4[n].point.z), Time.deltaTime * 30);
							mouseSticker.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
							return;
						}
					}
				}
			}
			// On release with a held sticker, the same keep-or-return rule as touch applies. The
			// name is then cleared unless the sticker stayed on the chalkboard.
			if (!Input.GetMouseButton(0) && touchStickerName2 != "Null" && mouseStickerSelected)
			{
				mouseStickerSelected = false;
				Ray ray5 = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit[] array5 = null;
				array5 = Physics.RaycastAll(ray5, 200, -7);
				GameObject mouseSticker = GameObject.Find(touchStickerName2);
				for (int num = 0; num < UnityScript.Lang.Extensions.get_length(array5); num++)
				{
					if (array5[num].collider.tag == "ChalkBoard")
					{
						AudioSource.PlayClipAtPoint(sfxTouch, Camera.main.transform.position, 1);
						mouseStickerSelected = false;
						return;
					}
					else
					{
						mouseSticker.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						mouseSticker.transform.position = origStickerLoc[int.Parse(touchStickerName2)];
						AudioSource.PlayClipAtPoint(sfxChh, Camera.main.transform.position, 0.5f);
					}
				}
				touchStickerName2 = "Null";
			}
		}
	}

	public virtual void Update()
	{
		// A click is handled within one frame: door hits first, then the actions for rooms 2, 3, 4
		// and 6.
		if (Input.GetMouseButtonDown(0))
		{
			mouseButtonClicked = true;
			hitPosition = Input.mousePosition;
			RaycastHit raycastHit = default(RaycastHit);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// DoorPlus goes forward. At 7 it wraps to 0 and first jumps the camera to
			// cameraPosition[8], so the 2 s move into room 0 starts from there. Clearing canClick
			// keeps the DoorMinus check below and later clicks waiting until MoveObject ends.
			if (Physics.Raycast(ray, out raycastHit) && raycastHit.transform.tag == "DoorPlus" && canClick)
			{
				canClick = false;
				roomNumber++;
				if (roomNumber == 7)
				{
					roomNumber = 0;
					gameObject.transform.position = cameraPosition[8].position;
				}
				AudioSource.PlayClipAtPoint(sfxOpenDoor, Camera.main.transform.position + new Vector3(6, 0, 0), 1);
				RoomEnter(roomNumber);
				StartCoroutine_Auto(MoveObject(gameObject, transform.position, cameraPosition[roomNumber].position, 2f, transform.rotation, cameraPosition[roomNumber].rotation));
			}
			// DoorMinus mirrors this: going below 0 wraps to 6 after jumping the camera to
			// cameraPosition[9]. Both casts use the same ray, so the raycastHit read below comes
			// from this cast.
			if (Physics.Raycast(ray, out raycastHit) && raycastHit.transform.tag == "DoorMinus" && canClick)
			{
				canClick = false;
				roomNumber--;
				if (roomNumber == -1)
				{
					roomNumber = 6;
					gameObject.transform.position = cameraPosition[9].position;
				}
				AudioSource.PlayClipAtPoint(sfxOpenDoor, Camera.main.transform.position - new Vector3(5, 0, 0), 1);
				RoomEnter(roomNumber);
				StartCoroutine_Auto(MoveObject(gameObject, transform.position, cameraPosition[roomNumber].position, 2f, transform.rotation, cameraPosition[roomNumber].rotation));
			}
			// Room 2 click order: a popped bubble on display is removed first and the click ends
			// there. Otherwise a Complete bubble is popped, or the hydrant is toggled.
			if (roomNumber == 2)
			{
				if (bubbleSelected)
				{
					AudioSource.PlayClipAtPoint(sfxBoing, Camera.main.transform.position, 1);
					GameObject bubble = GameObject.Find(touchBubbleName);
					UnityEngine.Object.Destroy(bubble);
					numBubbles--;
					bubbleSelected = false;
					return;
				}
				if (raycastHit.collider && raycastHit.collider.tag == "Complete" && raycastHit.collider.gameObject && !bubbleSelected)
				{
					StartCoroutine_Auto(PopBubble(raycastHit.collider.gameObject));
				}
				if (raycastHit.collider && raycastHit.collider.tag == "FireHydrant" && canClick)
				{
					// Each click gives the hydrant a 150 impulse along +z and swaps its spray on
					// or off together with its green or red texture.
					raycastHit.collider.rigidbody.AddForce(new Vector3(0, 0, 150), ForceMode.Impulse);
					AudioSource.PlayClipAtPoint(sfxHydrant, Camera.main.transform.position);
					if (!rm2ParticleHydrant.particleEmitter.emit)
					{
						rm2ParticleHydrant.particleEmitter.emit = true;
						rm2Hydrant.renderer.material.mainTexture = (Texture)Resources.Load("FireHydrant/FireHydrantGreen");
					}
					else
					{
						rm2ParticleHydrant.particleEmitter.emit = false;
						rm2Hydrant.renderer.material.mainTexture = (Texture)Resources.Load("FireHydrant/FireHydrantRed");
					}
				}
			}
			// Room 3 picking: a StackBox among the hits is selected only when the cursor ray also
			// crosses StackBlocksPlane. Gravity and spin are switched off so FixedUpdate can drag
			// the box.
			if (roomNumber == 3 && !boxSelected)
			{
				Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit[] array = null;
				array = Physics.RaycastAll(ray2, 200, -7);
				for (int i = 0; i < UnityScript.Lang.Extensions.get_length(array); i++)
				{
					RaycastHit raycastHit2 = array[i];
					if (raycastHit2.collider.name == "StackBlocksPlane")
					{
						for (int j = 0; j < UnityScript.Lang.Extensions.get_length(array); j++)
						{
							RaycastHit raycastHit3 = array[j];
							if (raycastHit3.collider.tag == "StackBox")
							{
								mouseBoxName = raycastHit3.collider.name;
								tempBoxSelected = GameObject.Find(mouseBoxName);
								boxSelected = true;
								moveStackBox = true;
								tempBoxSelected.rigidbody.useGravity = false;
								tempBoxSelected.rigidbody.angularVelocity = new Vector3(0, 0, 0);
								return;
							}
						}
					}
				}
			}
			// Room 4 hydrant: the same toggle as room 2, but with a 200 impulse and no canClick
			// check.
			if (roomNumber == 4 && raycastHit.collider && raycastHit.collider.tag == "FireHydrant")
			{
				AudioSource.PlayClipAtPoint(sfxHydrant, Camera.main.transform.position);
				raycastHit.collider.rigidbody.AddForce(new Vector3(0, 0, 200), ForceMode.Impulse);
				if (!rm4ParticleHydrant.particleEmitter.emit)
				{
					rm4ParticleHydrant.particleEmitter.emit = true;
					rm4Hydrant.renderer.material.mainTexture = (Texture)Resources.Load("FireHydrant/FireHydrantGreen");
				}
				else
				{
					rm4ParticleHydrant.particleEmitter.emit = false;
					rm4Hydrant.renderer.material.mainTexture = (Texture)Resources.Load("FireHydrant/FireHydrantRed");
				}
			}
			// Room 6 dispatches on the tag of the clicked object: hydrant, box, answer object or
			// fan.
			if (roomNumber == 6 && raycastHit.transform)
			{
				if (raycastHit.transform.tag == "FireHydrant")
				{
					raycastHit.collider.rigidbody.AddForce(Vector3.forward * force, ForceMode.Impulse);
					FireHydrantHit();
				}
				if (raycastHit.transform.tag == "Box")
				{
					// Random.Range with int bounds excludes the top value, so y is 10 to 59 before
					// scaling. After the 0.3 factor the kick is 3 to 17.7 upward and 27 along +z.
					raycastHit.collider.rigidbody.AddForce(new Vector3(0, UnityEngine.Random.Range(10, 60), 90) * 0.3f, ForceMode.Impulse);
					UnityEngine.Object.Instantiate(particleBox, raycastHit.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint(sfxTouch, Camera.main.transform.position, 1);
				}
				// The answer object starts LevelComplete only once per word, since wordComplete is
				// set as soon as it begins.
				if (raycastHit.transform.tag == "WordRoomAnswer" && !wordComplete)
				{
					StartCoroutine_Auto(LevelComplete());
				}
				if (raycastHit.transform.tag == "Fan")
				{
					FanHit();
				}
			}
		}
		// Room 2 bubble cycle. One bubble grows at a time. A new one spawns only when the last has
		// finished, fewer than 6 exist, and more than 0.5 s has passed since the last finished.
		if (roomNumber == 2)
		{
			if (bubbleComplete && numBubbles < 6 && !(Time.time - timeCreated <= 0.5f))
			{
				numBubbles++;
				newBubble = (GameObject)UnityEngine.Object.Instantiate(rm2Bubble, letterPosition[4].transform.position, Quaternion.identity);
				boxCount++;
				randNum[0] = UnityEngine.Random.Range(0, 26);
				// The name is a random uppercase letter plus boxCount; for example, letter index 2
				// and count 7 give aUpAlphabet[2] followed by 7. PopBubble stores this name so the
				// next click can find the bubble again.
				newBubble.name = aUpAlphabet[(int)randNum[0]] + boxCount;
				newBubble.tag = "Incomplete";
				bubbleComplete = false;
			}
			if (newBubble)
			{
				// The bubble grows 10% per frame until its x scale reaches 2.5; from scale 1 that
				// takes 10 frames (1.1^10 ≈ 2.59). Then the fountain rises for 1 s, the bubble
				// gets a random impulse, it is tagged Complete so it can be popped, and the spawn
				// timer restarts.
				if (!(newBubble.transform.localScale.x >= 2.5f) && !bubbleComplete)
				{
					newBubble.transform.localScale = newBubble.transform.localScale + Vector3.Scale(newBubble.transform.localScale, new Vector3(0.1f, 0.1f, 0.1f));
				}
				else if (!bubbleComplete && newBubble)
				{
					StartCoroutine_Auto(RaiseFountain(1));
					newBubble.collider.rigidbody.AddForce(new Vector3(UnityEngine.Random.Range(-80f, 80f), UnityEngine.Random.Range(14f, 30f), UnityEngine.Random.Range(0f, 33f)), ForceMode.Impulse);
					bubbleComplete = true;
					newBubble.tag = "Complete";
					timeCreated = Time.time;
				}
			}
		}
		// After the word room finishes, curObject keeps turning about y at 30 degrees per second,
		// continuing from the angle LevelComplete left in newRotation.
		if (reloadOption && curObject)
		{
			newRotation.y = newRotation.y + 30 * Time.deltaTime;
			Vector3 euler = new Vector3(0, newRotation.y, 0);
			Quaternion rotation = curObject.transform.rotation;
			rotation.eulerAngles = euler;
			curObject.transform.rotation = rotation;
		}
	}

	/// <summary>
	/// Pops a clicked bubble. It hides the mesh, flies the bubble to letterPosition[5] over 1.2 s,
	/// then spins it in place and raises the fountain for 2 s. Setting bubbleSelected makes the
	/// next click in Update destroy it. The bubble can be destroyed during the wait, so it is
	/// checked before its rigidbody is touched.
	/// </summary>
	public virtual IEnumerator PopBubble(GameObject bubbleToPop)
	{
		AudioSource.PlayClipAtPoint(sfxBoxLetter, Camera.main.transform.position, 1);
		bubbleToPop.renderer.enabled = false;
		touchBubbleName = bubbleToPop.name;
		bubbleSelected = true;
		StartCoroutine_Auto(
			MoveObject(
				bubbleToPop,
				bubbleToPop.transform.position,
				letterPosition[5].transform.position,
				1.2f,
				bubbleToPop.transform.rotation,
				Quaternion.identity));
		yield return new WaitForSeconds(1.2f);
		if (bubbleToPop)
		{
			bubbleToPop.rigidbody.angularVelocity = new Vector3(0, 1, 0);
			bubbleToPop.rigidbody.constraints = RigidbodyConstraints.FreezePosition;
		}
		StartCoroutine_Auto(RaiseFountain(2));
		yield break;
	}

	/// <summary>
	/// Raises the fountain's particle speed from 10 to 17.5 for secs seconds, then returns it to
	/// 10, the value RoomEnter sets for room 2.
	/// </summary>
	public virtual IEnumerator RaiseFountain(float secs)
	{
		rm2WaterFountain.particleEmitter.localVelocity = new Vector3(0, 17.5f, 0);
		yield return new WaitForSeconds(secs);
		rm2WaterFountain.particleEmitter.localVelocity = new Vector3(0, 10, 0);
		yield break;
	}

	/// <summary>
	/// Spawns one randomly chosen top prefab at a fixed room-4 spot, turned 180° about y. RoomEnter
	/// calls it when entering room 4.
	/// </summary>
	public virtual void InstantiateTop()
	{
		int num = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(prefabTops));
		UnityEngine.Object.Instantiate(prefabTops[num], new Vector3(71, 4, 6), Quaternion.Euler(0, 180, 0));
	}

	/// <summary>
	/// Toggles the room-6 hydrant: a spraying hydrant turns red and stops, and a still one turns
	/// green and sprays.
	/// </summary>
	public virtual void FireHydrantHit()
	{
		AudioSource.PlayClipAtPoint(sfxHydrant, Camera.main.transform.position, 0.8f);
		if (partHydrant.particleEmitter.emit)
		{
			hydrant.renderer.material.color = new Color(0.67f, 0, 0);
			partHydrant.particleEmitter.emit = false;
		}
		else
		{
			hydrant.renderer.material.color = new Color(0.04f, 0.31f, 0);
			partHydrant.particleEmitter.emit = true;
		}
	}

	/// <summary>
	/// Toggles the fan animation. A sideways force of 2 along +x is applied to the hydrant spray
	/// and box particles only while the fan turns.
	/// </summary>
	public virtual void FanHit()
	{
		AudioSource.PlayClipAtPoint(sfxClick, Camera.main.transform.position);
		if (aniFanBlade.isPlaying)
		{
			aniFanBlade.Stop();
			partHydrant.force = new Vector3(0, 0, 0);
			particleBox.force = new Vector3(0, 0, 0);
		}
		else
		{
			aniFanBlade.Play();
			partHydrant.force = new Vector3(2, 0, 0);
			particleBox.force = new Vector3(2, 0, 0);
		}
	}

	/// <summary>
	/// Word-room finish. It starts both fireworks sounds, then over 3 s scales curObject to 2.5
	/// times its size while turning it by a random 8 to 22 degrees each frame. Clicks stay blocked
	/// throughout; at the end reloadOption shows the reload button and Update takes over the spin.
	/// </summary>
	public virtual IEnumerator LevelComplete()
	{
		canClick = false;
		wordComplete = true;
		Fireworks(sfxFireworks[0]);
		Fireworks(sfxFireworks[1]);
		Vector3 startScale = curObject.transform.localScale;
		Vector3 endScale = Vector3.Scale(startScale, new Vector3(2.5f, 2.5f, 2.5f));
		newRotation = curObject.transform.rotation.eulerAngles;
		float rotationSpeed = UnityEngine.Random.Range(8f, 22f);
		float i = 0;
		float rate = 1f / 3;
		while (i < 1f)
		{
			// i reaches 1 after about 3 s: at 60 fps each frame adds about 0.0056, so roughly 180
			// frames. The rotation step is per frame, so 15 degrees at 60 fps totals about 2700
			// degrees.
			i += Time.deltaTime * rate;
			newRotation.y = newRotation.y + rotationSpeed;
			curObject.transform.localScale = Vector3.Lerp(startScale, endScale, i);
			Vector3 euler = new Vector3(0, newRotation.y, 0);
			Quaternion rotation = curObject.transform.rotation;
			rotation.eulerAngles = euler;
			curObject.transform.rotation = rotation;
			yield return null;
		}
		reloadOption = true;
		canClick = true;
		yield break;
	}

	/// <summary>
	/// Turns on every fireworks emitter and plays the clip once from a new object placed at the
	/// camera. LevelComplete calls it twice, which layers two sounds.
	/// </summary>
	public virtual void Fireworks(AudioClip clip)
	{
		int num = 0;
		while (num < UnityScript.Lang.Extensions.get_length(partFireworks1))
		{
			partFireworks1[num].particleEmitter.emit = true;
			num++;
		}
		go = new GameObject("Fireworks Audio");
		go.transform.position = Camera.main.transform.position;
		AudioSource audioSource = (AudioSource)go.AddComponent(typeof(AudioSource));
		audioSource.clip = clip;
		audioSource.volume = 0.6f;
		audioSource.loop = false;
		audioSource.Play();
	}

	/// <summary>
	/// Advances the box color and spawns one box per boxPosition, named box1, box2 and so on. After
	/// 0.6 s it re-enables clicks and puts the word's letters on the boxes.
	/// </summary>
	public virtual IEnumerator CreateBoxes()
	{
		// Starting from 0, the first call picks index 1; with five prefabs the order is 1, 2, 3,
		// 4, 0. Any index above 4 keeps the previous color name.
		tempColorNum = (tempColorNum + 1) % UnityScript.Lang.Extensions.get_length(boxPrefab);
		switch (tempColorNum)
		{
		case 0:
			boxColor = "blue";
			break;
		case 1:
			boxColor = "purple";
			break;
		case 2:
			boxColor = "yellow";
			break;
		case 3:
			boxColor = "green";
			break;
		case 4:
			boxColor = "lavender";
			break;
		}
		for (int i = 0; i < UnityScript.Lang.Extensions.get_length(boxPosition); i++)
		{
			// Each box is offset by (+109, +2.1374, +4) from its slot and flipped 180° about z.
			GameObject box = (GameObject)UnityEngine.Object.Instantiate(boxPrefab[tempColorNum], new Vector3(boxPosition[i].position.x + 109, boxPosition[i].position.y + 2.1374f, boxPosition[i].position.z + 4), Quaternion.Euler(0, 0, 180));
			int num = i + 1;
			box.name = "box" + num;
		}
		yield return new WaitForSeconds(0.6f);
		canClick = true;
		CreateLetterBoxes(objNumber, boxColor);
		yield break;
	}

	/// <summary>
	/// Slot i of textBox gets the object named "box"+i, which CreateBoxes gave to the box at
	/// boxPosition[i-1]. Then obj picks the word: case 0 puts B, e, a, r on slots 8 to 11; case 1
	/// puts F, a, n on 8 to 10; case 2 puts T, a, b, l, e on 7 to 11. A path joins folder, letter
	/// and color, so "Lowercase/a" with "purple" gives "Lowercase/apurple". Other obj values leave
	/// the boxes untextured.
	/// </summary>
	public virtual void CreateLetterBoxes(int obj, string colorChoice)
	{
		for (int i = 0; i < UnityScript.Lang.Extensions.get_length(textBox) - 1; i++)
		{
			textBox[i] = GameObject.Find("box" + i);
		}
		switch (obj)
		{
		case 0:
			textBox[8].renderer.material.mainTexture = (Texture)Resources.Load("Uppercase/B" + colorChoice);
			textBox[9].renderer.material.mainTexture = (Texture)Resources.Load("Lowercase/e" + colorChoice);
			textBox[10].renderer.material.mainTexture = (Texture)Resources.Load("Lowercase/a" + colorChoice);
			textBox[11].renderer.material.mainTexture = (Texture)Resources.Load("Lowercase/r" + colorChoice);
			break;
		case 1:
			textBox[8].renderer.material.mainTexture = (Texture)Resources.Load("Uppercase/F" + colorChoice);
			textBox[9].renderer.material.mainTexture = (Texture)Resources.Load("Lowercase/a" + colorChoice);
			textBox[10].renderer.material.mainTexture = (Texture)Resources.Load("Lowercase/n" + colorChoice);
			break;
		case 2:
			textBox[7].renderer.material.mainTexture = (Texture)Resources.Load("Uppercase/T" + colorChoice);
			textBox[8].renderer.material.mainTexture = (Texture)Resources.Load("Lowercase/a" + colorChoice);
			textBox[9].renderer.material.mainTexture = (Texture)Resources.Load("Lowercase/b" + colorChoice);
			textBox[10].renderer.material.mainTexture = (Texture)Resources.Load("Lowercase/l" + colorChoice);
			textBox[11].renderer.material.mainTexture = (Texture)Resources.Load("Lowercase/e" + colorChoice);
			break;
		}
	}

	/// <summary>
	/// Rebuilds the scene for roomCase. It destroys, by tag, objects any room may have made, plus
	/// the word object, stops the hydrant, fountain and fireworks emitters, then sets up the chosen
	/// room. Door, arrow, menu, reset and reload changes all call it. Destroy takes effect at the
	/// end of the frame, so removed objects still exist for the rest of this frame.
	/// </summary>
	public virtual void RoomEnter(int roomCase)
	{
		GameObject[] array = GameObject.FindGameObjectsWithTag("Letter");
		GameObject[] array2;
		GameObject[] array3;
		GameObject[] array4;
		GameObject[] array5;
		GameObject[] array6;
		GameObject[] array7;
		GameObject[] array8;
		GameObject[] array9;
		GameObject[] array10;
		GameObject[] array11;
		int num;
		int num2;
		int num3;
		GameObject[] array15 = array;
		int num4 = 0;
		int num5 = ((System.Array)array15).Length;
		while (num4 < num5)
		{
			UnityEngine.Object.Destroy(array15[num4]);
			num4++;
		}
		array2 = GameObject.FindGameObjectsWithTag("CorrectLetter");
		int num6 = 0;
		GameObject[] array16 = array2;
		int num7 = ((System.Array)array16).Length;
		while (num6 < num7)
		{
			UnityEngine.Object.Destroy(array16[num6]);
			num6++;
		}
		array3 = GameObject.FindGameObjectsWithTag("PrefWall");
		int num8 = 0;
		GameObject[] array17 = array3;
		int num9 = ((System.Array)array17).Length;
		while (num8 < num9)
		{
			UnityEngine.Object.Destroy(array17[num8]);
			num8++;
		}
		array4 = GameObject.FindGameObjectsWithTag("PrefBears");
		int num10 = 0;
		GameObject[] array18 = array4;
		int num11 = ((System.Array)array18).Length;
		while (num10 < num11)
		{
			UnityEngine.Object.Destroy(array18[num10]);
			num10++;
		}
		array5 = GameObject.FindGameObjectsWithTag("Incomplete");
		int num12 = 0;
		GameObject[] array19 = array5;
		int num13 = ((System.Array)array19).Length;
		while (num12 < num13)
		{
			UnityEngine.Object.Destroy(array19[num12]);
			num12++;
		}
		array6 = GameObject.FindGameObjectsWithTag("Complete");
		int num14 = 0;
		GameObject[] array20 = array6;
		int num15 = ((System.Array)array20).Length;
		while (num14 < num15)
		{
			UnityEngine.Object.Destroy(array20[num14]);
			num14++;
		}
		array7 = GameObject.FindGameObjectsWithTag("StackBox");
		int num16 = 0;
		GameObject[] array21 = array7;
		int num17 = ((System.Array)array21).Length;
		while (num16 < num17)
		{
			UnityEngine.Object.Destroy(array21[num16]);
			num16++;
		}
		array8 = GameObject.FindGameObjectsWithTag("Top");
		int num18 = 0;
		GameObject[] array22 = array8;
		int num19 = ((System.Array)array22).Length;
		while (num18 < num19)
		{
			UnityEngine.Object.Destroy(array22[num18]);
			num18++;
		}
		array9 = GameObject.FindGameObjectsWithTag("Particle");
		int num20 = 0;
		GameObject[] array23 = array9;
		int num21 = ((System.Array)array23).Length;
		while (num20 < num21)
		{
			UnityEngine.Object.Destroy(array23[num20]);
			num20++;
		}
		array10 = GameObject.FindGameObjectsWithTag("Box");
		int num22 = 0;
		GameObject[] array24 = array10;
		int num23 = ((System.Array)array24).Length;
		while (num22 < num23)
		{
			UnityEngine.Object.Destroy(array24[num22]);
			num22++;
		}
		array11 = GameObject.FindGameObjectsWithTag("Sticker");
		int num24 = 0;
		GameObject[] array25 = array11;
		int num25 = ((System.Array)array25).Length;
		while (num24 < num25)
		{
			UnityEngine.Object.Destroy(array25[num24]);
			num24++;
		}
		if (curObject)
		{
			UnityEngine.Object.Destroy(curObject);
		}
		rm2ParticleHydrant.particleEmitter.emit = false;
		rm2WaterFountain.particleEmitter.emit = false;
		rm4ParticleHydrant.particleEmitter.emit = false;
		// The fan is stopped and the particle forces cleared only when entering a room other than
		// 6. A reset or reload of room 6 keeps the fan and hydrant spray as they were.
		if (roomCase != 6)
		{
			aniFanBlade.Stop();
			partHydrant.particleEmitter.emit = false;
			particleBox.force = new Vector3(0, 0, 0);
			partHydrant.force = new Vector3(0, 0, 0);
		}
		for (num = 0; num < UnityScript.Lang.Extensions.get_length(partFireworks1); num++)
		{
			partFireworks1[num].particleEmitter.emit = false;
		}
		reloadOption = false;
		num2 = roomCase;
		// The outer switch singles out only -1, which sets the menu pose. Rooms 0 to 6 go to the
		// inner switch, and any other value gets only the cleanup above.
		switch (num2)
		{
		case -1:
			gameObject.transform.position = cameraPosition[7].transform.position;
			gameObject.transform.localRotation = cameraPosition[7].transform.localRotation;
			break;
		default:
			switch (num2)
			{
			// The bubble room starts with the fountain at base speed 10, a red hydrant and cleared
			// bubble state. The timer restarts, so the first bubble appears after 0.5 s.
			case 2:
				rm2WaterFountain.particleEmitter.emit = true;
				rm2WaterFountain.particleEmitter.localVelocity = new Vector3(0, 10, 0);
				rm2Hydrant.renderer.material.mainTexture = (Texture)Resources.Load("FireHydrant/FireHydrantRed");
				numBubbles = 0;
				bubbleComplete = true;
				bubbleSelected = false;
				timeCreated = Time.time;
				break;
			case 3:
				UnityEngine.Object.Instantiate(prefBuild[10], new Vector3(59.6f, 6.3f, 9.2f), Quaternion.Euler(0, 180, 0));
				break;
			case 4:
				rm4Hydrant.renderer.material.color = new Color(0.67f, 0, 0);
				rm4ParticleHydrant.particleEmitter.emit = false;
				InstantiateTop();
				break;
			case 5:
				// Sticker room: places the sticker set and records the 12 return positions.
				// Clearing both selection names and mouseButtonClicked drops any press made before
				// entering.
				UnityEngine.Object.Instantiate(stickerSet[0], letterPosition[10].transform.position, Quaternion.identity);
				for (num3 = 0; num3 < 12; num3++)
				{
					origStickerLoc[num3] = new Vector3(origSticker[num3].transform.position.x, origSticker[num3].transform.position.y, origSticker[num3].transform.position.z - 0.4f);
				}
				touchStickerName2 = "Null";
				touchStickerName = "Null";
				touchStickerSelected = false;
				mouseStickerSelected = false;
				mouseButtonClicked = false;
				zIndex = -1.101f;
				break;
			case 6:
				reloadOption = false;
				// Advances the word object cyclically; with 3 objects, index 2 wraps to 0, so each
				// reload shows the next word. CreateBoxes later passes objNumber to
				// CreateLetterBoxes, so the letters match the object.
				objNumber = (objNumber + 1) % UnityScript.Lang.Extensions.get_length(wordRoomObject);
				curObject = (GameObject)UnityEngine.Object.Instantiate(wordRoomObject[objNumber], new Vector3(108, 1.5f, 8), Quaternion.Euler(0, 180, 0));
				StartCoroutine_Auto(CreateBoxes());
				wordComplete = false;
				break;
			case 0:
			case 1:
				break;
			}
			break;
		}
	}

	/// <summary>
	/// Moves and turns moveObject from the start pose to the end pose over time seconds, using Lerp
	/// and Slerp. Both clamp t at 1, so the last frame lands exactly on the end pose; a 2 s move at
	/// 60 fps takes about 120 frames. Outside room 2, clicks are blocked during the move, and
	/// canClick is set true at the end in any room. The object is checked each frame because a
	/// popped bubble may be destroyed mid-move.
	/// </summary>
	public virtual IEnumerator MoveObject(GameObject moveObject, Vector3 startPos, Vector3 endPos, float time, Quaternion startRotation, Quaternion endRotation)
	{
		if (roomNumber != 2)
		{
			canClick = false;
		}
		float i = 0;
		float rate = 1 / time;
		while (i < 1f)
		{
			i += Time.deltaTime * rate;
			if (moveObject)
			{
				moveObject.transform.position = Vector3.Lerp(startPos, endPos, i);
			}
			if (moveObject)
			{
				moveObject.transform.rotation = Quaternion.Slerp(startRotation, endRotation, i);
			}
			yield return null;
		}
		canClick = true;
		yield break;
	}

	/// <summary>
	/// Navigation is drawn only inside a room and only while canClick is true, so these buttons
	/// disappear during camera moves and the word-room finish.
	/// </summary>
	public virtual void OnGUI()
	{
		if (roomNumber != -1 && canClick)
		{
			GUI.Button(new Rect(0, iconWidth, 60, 60), "Room\n" + roomNumber);
			// The < and > buttons mirror the doors, including the wraps through cameraPosition[9]
			// and [8]. Unlike the doors, they start the camera move before calling RoomEnter.
			if (GUI.Button(new Rect(iconWidth * 0, 0, iconWidth, iconWidth), "<") && roomNumber >= 0)
			{
				roomNumber--;
				if (roomNumber == -1)
				{
					roomNumber = 6;
					gameObject.transform.position = cameraPosition[9].position;
				}
				AudioSource.PlayClipAtPoint(sfxOpenDoor, Camera.main.transform.position - new Vector3(6, 0, 0));
				StartCoroutine_Auto(MoveObject(gameObject, transform.position, cameraPosition[roomNumber].position, 2, transform.rotation, cameraPosition[roomNumber].rotation));
				RoomEnter(roomNumber);
			}
			if (GUI.Button(new Rect(iconWidth * 1, 0, iconWidth, iconWidth), ">"))
			{
				roomNumber++;
				if (roomNumber == 7)
				{
					roomNumber = 0;
					gameObject.transform.position = cameraPosition[8].position;
				}
				AudioSource.PlayClipAtPoint(sfxOpenDoor, Camera.main.transform.position + new Vector3(6, 0, 0));
				StartCoroutine_Auto(MoveObject(gameObject, transform.position, cameraPosition[roomNumber].position, 2, transform.rotation, cameraPosition[roomNumber].rotation));
				RoomEnter(roomNumber);
			}
			// Menu sets roomNumber to -1 and puts the camera on the menu pose directly, without
			// RoomEnter. The room's objects stay until the next room is entered.
			if (GUI.Button(new Rect(iconWidth * 9, 0, iconWidth * 2, iconWidth), btnMenu))
			{
				roomNumber = -1;
				gameObject.transform.position = cameraPosition[7].transform.position;
				gameObject.transform.localRotation = cameraPosition[7].transform.localRotation;
			}
			GUI.Button(new Rect(0, Screen.height - iconWidth * 0.8f - 15, iconWidth * 1.6f, 15), "Music");
			// Music volume moves in steps of 0.1, clamped to 0 to 1.
			if (GUI.Button(new Rect(0, Screen.height - iconWidth * 0.8f, iconWidth * 0.8f, iconWidth * 0.8f), "v"))
			{
				audio.volume = Mathf.Clamp(audio.volume - 0.1f, 0, 1f);
			}
			if (GUI.Button(new Rect(iconWidth * 0.8f, Screen.height - iconWidth * 0.8f, iconWidth * 0.8f, iconWidth * 0.8f), "^"))
			{
				audio.volume = Mathf.Clamp(audio.volume + 0.1f, 0, 1f);
			}
			// Room 3 build bar: the column-3 icon flips between two pages of five blocks, and each
			// other icon spawns its prefBuild block at letterPosition[8] moved 0.78 along +z. The
			// prefab's own name is set to "Box" plus boxCount before cloning, so the clone carries
			// that name with Unity's "(Clone)" suffix.
			if (roomNumber == 3 && canClick)
			{
				if (iconSet == 1)
				{
					if (GUI.Button(new Rect(iconWidth * 3, Screen.height - iconWidth, iconWidth, iconWidth), buildIcon[10]))
					{
						iconSet = (iconSet + 1) % 2;
					}
					if (GUI.Button(new Rect(iconWidth * 4, Screen.height - iconWidth, iconWidth, iconWidth), buildIcon[0]))
					{
						prefBuild[0].name = "Box" + boxCount;
						boxCount++;
						UnityEngine.Object.Instantiate(prefBuild[0], letterPosition[8].transform.position + new Vector3(0, 0, 0.78f), Quaternion.Euler(0, 0, 90));
					}
					if (GUI.Button(new Rect(iconWidth * 5, Screen.height - iconWidth, iconWidth, iconWidth), buildIcon[1]))
					{
						prefBuild[1].name = "Box" + boxCount;
						boxCount++;
						UnityEngine.Object.Instantiate(prefBuild[1], letterPosition[8].transform.position + new Vector3(0, 0, 0.78f), Quaternion.identity);
					}
					if (GUI.Button(new Rect(iconWidth * 6, Screen.height - iconWidth, iconWidth, iconWidth), buildIcon[2]))
					{
						prefBuild[2].name = "Box" + boxCount;
						boxCount++;
						UnityEngine.Object.Instantiate(prefBuild[2], letterPosition[8].transform.position + new Vector3(0, 0, 0.78f), Quaternion.identity);
					}
					if (GUI.Button(new Rect(iconWidth * 7, Screen.height - iconWidth, iconWidth, iconWidth), buildIcon[3]))
					{
						prefBuild[3].name = "Box" + boxCount;
						boxCount++;
						UnityEngine.Object.Instantiate(prefBuild[3], letterPosition[8].transform.position + new Vector3(0, 0, 0.78f), Quaternion.identity);
					}
					if (GUI.Button(new Rect(iconWidth * 8, Screen.height - iconWidth, iconWidth, iconWidth), buildIcon[4]))
					{
						prefBuild[4].name = "Box" + boxCount;
						boxCount++;
						UnityEngine.Object.Instantiate(prefBuild[4], letterPosition[8].transform.position + new Vector3(0, 0, 0.78f), Quaternion.identity);
					}
				}
				if (iconSet == 0)
				{
					if (GUI.Button(new Rect(iconWidth * 3, Screen.height - iconWidth, iconWidth, iconWidth), buildIcon[10]))
					{
						iconSet = (iconSet + 1) % 2;
					}
					if (GUI.Button(new Rect(iconWidth * 4, Screen.height - iconWidth, iconWidth, iconWidth), buildIcon[5]))
					{
						prefBuild[5].name = "Box" + boxCount;
						boxCount++;
						UnityEngine.Object.Instantiate(prefBuild[5], letterPosition[8].transform.position + new Vector3(0, 0, 0.78f), Quaternion.identity);
					}
					if (GUI.Button(new Rect(iconWidth * 5, Screen.height - iconWidth, iconWidth, iconWidth), buildIcon[6]))
					{
						prefBuild[6].name = "Box" + boxCount;
						boxCount++;
						UnityEngine.Object.Instantiate(prefBuild[6], letterPosition[8].transform.position + new Vector3(0, 0, 0.78f), Quaternion.identity);
					}
					if (GUI.Button(new Rect(iconWidth * 6, Screen.height - iconWidth, iconWidth, iconWidth), buildIcon[7]))
					{
						prefBuild[7].name = "Box" + boxCount;
						boxCount++;
						UnityEngine.Object.Instantiate(prefBuild[7], letterPosition[8].transform.position + new Vector3(0, 0, 0.78f), Quaternion.identity);
					}
					if (GUI.Button(new Rect(iconWidth * 7, Screen.height - iconWidth, iconWidth, iconWidth), buildIcon[8]))
					{
						prefBuild[8].name = "Box" + boxCount;
						boxCount++;
						UnityEngine.Object.Instantiate(prefBuild[8], letterPosition[8].transform.position + new Vector3(0, 0, 0.78f), Quaternion.identity);
					}
					if (GUI.Button(new Rect(iconWidth * 8, Screen.height - iconWidth, iconWidth, iconWidth), buildIcon[9]))
					{
						prefBuild[9].name = "Box" + boxCount;
						boxCount++;
						UnityEngine.Object.Instantiate(prefBuild[9], letterPosition[8].transform.position + new Vector3(0, 0, 0.78f), Quaternion.identity);
					}
				}
			}
			// Reset rebuilds the current room from scratch through RoomEnter.
			if (GUI.Button(new Rect(iconWidth * 11, Screen.height - iconWidth, iconWidth, iconWidth), "Reset"))
			{
				RoomEnter(roomNumber);
			}
		}
		// A menu choice sets roomNumber to 10 plus the room, so one check after the buttons can
		// tell a choice was made this frame; Room 3 gives 13, and minus 10 gives 3. The camera
		// then slides in over 0.5 s from 3 above and 11 behind the room pose, and the room is
		// built.
		if (roomNumber == -1)
		{
			GUI.BeginGroup(new Rect(Screen.width * 0.5f - 100, 20, 200, 300));
			GUI.Box(new Rect(0, 0, 200, 300), "Choose Room");
			if (GUI.Button(new Rect(10, 20, 180, 30), "Room 0: Alphabet Room"))
			{
				roomNumber = 10;
			}
			if (GUI.Button(new Rect(10, 50, 180, 30), "Room 1: Pyramid Wall"))
			{
				roomNumber = 11;
			}
			if (GUI.Button(new Rect(10, 80, 180, 30), "Room 2: Letter Bubbles"))
			{
				roomNumber = 12;
			}
			if (GUI.Button(new Rect(10, 110, 180, 30), "Room 3: Building Blocks"))
			{
				roomNumber = 13;
			}
			if (GUI.Button(new Rect(10, 140, 180, 30), "Room 4: Spinning Tops"))
			{
				roomNumber = 14;
			}
			if (GUI.Button(new Rect(10, 170, 180, 30), "Room 5: Stickers"))
			{
				roomNumber = 15;
			}
			if (GUI.Button(new Rect(10, 200, 180, 30), "Room 6: Word Room"))
			{
				roomNumber = 16;
			}
			if (GUI.Button(new Rect(10, 230, 180, 60), btnQuit))
			{
				Application.Quit();
			}
			if (roomNumber > 9)
			{
				roomNumber -= 10;
				StartCoroutine_Auto(
					MoveObject(
						gameObject,
						new Vector3(
							cameraPosition[roomNumber].position.x,
							cameraPosition[roomNumber].position.y + 3,
							cameraPosition[roomNumber].position.z - 11),
							cameraPosition[roomNumber].position,
							0.5f,
							transform.rotation,
							cameraPosition[roomNumber].rotation));
				RoomEnter(roomNumber);
			}
			GUI.EndGroup();
		}
		// Reload after a finished word removes the Box-tagged objects, the word object and the
		// last fireworks audio object. RoomEnter(6) then brings up the next word.
		if (reloadOption && GUI.Button(new Rect(Screen.width * 0.5f - 80, Screen.height - 150, 130, 130), reloadImg))
		{
			firstRound = false;
			GameObject[] array12 = GameObject.FindGameObjectsWithTag("Box");
			int num6 = 0;
			int num7 = ((System.Array)array12).Length;
			while (num6 < num7)
			{
				UnityEngine.Object.Destroy(array12[num6]);
				num6++;
			}
			if (curObject)
			{
				UnityEngine.Object.Destroy(curObject);
			}
			if (go)
			{
				UnityEngine.Object.Destroy(go);
			}
			RoomEnter(6);
		}
	}
}
