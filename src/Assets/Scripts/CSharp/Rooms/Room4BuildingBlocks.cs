/*
 * Lets the player spawn building blocks from a bottom toolbar and drag them across a plane with
 * the mouse. OnGUI draws one of three icon sets, cycled by the icon-10 button, and each block
 * button calls CreateBox, which names and instantiates a prefab at instBlockPos. Update picks a
 * StackBox-tagged object on mouse down and remembers it by name in mouseBoxName. On later frames
 * it moves that object toward the pointer and drops it on release or when the ray reaches the Out
 * of Bounds collider. Reload, called from Start and the Reset button, removes every StackBox
 * except the Delete Box.
 */
using System;
using UnityScript.Lang;
using UnityEngine;
[Serializable]
public class Room4BuildingBlocks : MonoBehaviour
{
    /// <summary>
    /// True while a block is being dragged; it blocks new picks in Update and is cleared on
    /// release, on a drop, or when the named object no longer exists.
    /// </summary>
    public bool boxSelected;
    public Texture2D[] buildIcon;
    public GameObject[] buildBlock;
    public Texture2D fullVersionImage;
    public Vector3 instBlockPos;
    public Vector3 instDelPos;
    public ParticleEmitter partSparks;
    public AudioClip sfxCreate;
    public AudioClip sfxPickup;
    public AudioClip sfxDrop;
    /// <summary>
    /// Set by CreateBox when a lite build asks for a set-1 block; OnGUI then shows fullVersionImage
    /// until it is clicked, the set switches, or the next mouse press.
    /// </summary>
    private bool displayLiteVersion;
    public int iconSet;
    private float iconWidth;
    private float iconWidth2;
    private string mouseBoxName;
    private GameObject tempBoxSelected;
    private GameObject tempBoxSelected2;
    private GameObject tempBoxSelected3;
    /// <summary>
    /// Suffix for block names; it grows on every CreateBox call, including calls that only show the
    /// lite image.
    /// </summary>
    private int boxCount;
    public Room4BuildingBlocks()
    {
        instBlockPos = new Vector3(-12f, 10f, -7f);
        instDelPos = new Vector3(6f, 5f, 3f);
    }
    public virtual void Start()
    {
        // Integer division fixes the toolbar cell size, e.g. 1024 / 10 = 102 pixels, so button k
        // sits at x = 102 * k along the bottom edge.
        iconWidth = (Screen.width / 10);
        iconWidth2 = (Screen.width / 16);
        iconSet = 0;
        UniversalScript.levelNumber = 4;
        Reload();
    }
    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0) && !boxSelected)
        {
            displayLiteVersion = false;
            Ray ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit[] hits = null;
            // Mask -7 is every layer except layers 1 and 2 (6 = 0b110 cleared); hits are limited
            // to 50 units.
            hits = Physics.RaycastAll(ray1, 50f, -7);
            for (int i = 0; i < Extensions.get_length(hits); i++)
            {
                // A pick only happens when the ray also crosses the StackBlocksPlane, so clicks
                // outside the building area do nothing.
                if (hits[i].collider.name == "StackBlocksPlane")
                {
                    for (int j = 0; j < Extensions.get_length(hits); j++)
                    {
                        if (hits[j].collider.tag == "StackBox")
                        {
                            // The block is tracked by name and looked up again with
                            // GameObject.Find on every later frame.
                            mouseBoxName = hits[j].collider.name;
                            tempBoxSelected = GameObject.Find(mouseBoxName);
                            boxSelected = true;
                            // Held blocks float, with gravity off and spin zeroed so they don't
                            // tumble during the drag. The Delete Box keeps its physics and instead
                            // has its pick-up position recorded in TrashCan.origLoc.
                            if (tempBoxSelected.name != "Delete Box")
                            {
                                AudioSource.PlayClipAtPoint(sfxPickup, Camera.main.transform.position);
                                tempBoxSelected.rigidbody.useGravity = false;
                                tempBoxSelected.rigidbody.angularVelocity = new Vector3(0f, 0f, 0f);
                            }
                            else
                            {
                                TrashCan deleteTemp = (TrashCan)GameObject.Find("Delete Box").GetComponent(typeof(TrashCan));
                                deleteTemp.origLoc = hits[j].collider.transform.position;
                                AudioSource.PlayClipAtPoint(sfxPickup, Camera.main.transform.position);
                            }
                            // Returning here skips the drag branch for this frame; dragging starts
                            // on the next one.
                            return;
                        }
                    }
                }
            }
        }
        if (boxSelected)
        {
            GameObject tempBoxSelected = GameObject.Find(mouseBoxName);
            // If the named object no longer exists, the drag simply ends.
            if (!tempBoxSelected)
            {
                boxSelected = false;
            }
            else
            {
                if (Input.GetMouseButton(0))
                {
                    Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);
                    RaycastHit[] hits = null;
                    hits = Physics.RaycastAll(ray2, 50f, -7);
                    for (int i = 0; i < Extensions.get_length(hits); i++)
                    {
                        // Out of Bounds is checked over all hits before the plane, so touching it
                        // drops the block even when the plane is hit too.
                        if (hits[i].collider.name == "Out of Bounds")
                        {
                            if (tempBoxSelected.name != "Delete Box")
                            {
                                tempBoxSelected.rigidbody.useGravity = true;
                                // Velocity is zeroed so the block starts its fall from rest.
                                tempBoxSelected.rigidbody.velocity = new Vector3(0f, 0f, 0f);
                            }
                            AudioSource.PlayClipAtPoint(sfxDrop, Camera.main.transform.position);
                            boxSelected = false;
                            return;
                        }
                    }
                    for (int i = 0; i < Extensions.get_length(hits); i++)
                    {
                        if (hits[i].collider.name == "StackBlocksPlane")
                        {
                            // Lerp with t = deltaTime * 20 closes part of the gap each frame: at
                            // 60 fps t is about 0.33, so the block covers a third of the remaining
                            // distance.
                            tempBoxSelected.transform.position = Vector3.Lerp(tempBoxSelected.transform.position, hits[i].point, Time.deltaTime * 20);
                            return;
                        }
                    }
                }
                // Releasing the button anywhere ends the drag and hands the block back to gravity.
                if (!Input.GetMouseButton(0))
                {
                    if (tempBoxSelected.name != "Delete Box")
                    {
                        tempBoxSelected.rigidbody.useGravity = true;
                        tempBoxSelected.rigidbody.velocity = new Vector3(0f, 0f, 0f);
                    }
                    boxSelected = false;
                }
            }
        }
    }
    public virtual void Reload()
    {
        // Clears any drag in progress before the held block is destroyed.
        boxSelected = false;
        GameObject[] boxBlocks = GameObject.FindGameObjectsWithTag("StackBox");
        for (int i = 0; i < boxBlocks.Length; i++)
            if (boxBlocks[i].name != "Delete Box")
                UnityEngine.Object.Destroy(boxBlocks[i]);
    }
    public virtual void CreateBox(int prefNum, Quaternion rotation)
    {
        bool isLiteVersion = true;
        AudioSource.PlayClipAtPoint(sfxCreate, Camera.main.transform.position, 1f);
        partSparks.Emit(150);
        // Renaming the prefab itself means the clone gets that name plus Unity's (Clone) suffix,
        // e.g. Box3(Clone).
        buildBlock[prefNum].name = "Box" + boxCount;
        boxCount++;
        // In lite builds set-1 blocks are not spawned; the flag makes OnGUI show fullVersionImage
        // instead.
        if (UniversalScript.liteVersion == isLiteVersion && iconSet == 1)
            displayLiteVersion = true;
        else
            UnityEngine.Object.Instantiate(buildBlock[prefNum], instBlockPos, rotation);
    }
    public virtual void OnGUI()
    {
        // While instructions are shown, neither the toolbar nor the Reset button is drawn.
        if (GameMusic.displayInstructions)
            return;
        if (GUI.Button(new Rect(0f, 0f, 60f, 60f), "Reset"))
            Reload();
        // Each set draws the switch button in cell 1 and its block buttons from cell 2 onward;
        // only the prefab index and rotation differ.
        if (iconSet == 0)
        {
            if (GUI.Button(new Rect((iconWidth * 1), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[10]))
            {
                // Cycles sets 0 → 1 → 2 → 0 and hides any lite notice from the previous set.
                iconSet = ((iconSet + 1) % 3);
                displayLiteVersion = false;
            }
            if (GUI.Button(new Rect((iconWidth * 2), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[14]))
                CreateBox(14, Quaternion.Euler(0f, UnityEngine.Random.Range(0, 360), 0f));
            if (GUI.Button(new Rect((iconWidth * 3), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[15]))
                CreateBox(15, Quaternion.identity);
            if (GUI.Button(new Rect((iconWidth * 4), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[16]))
                CreateBox(16, Quaternion.Euler(0f, UnityEngine.Random.Range(0, 360), 0f));
            if (GUI.Button(new Rect((iconWidth * 5), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[17]))
                CreateBox(17, Quaternion.Euler(0f, UnityEngine.Random.Range(0, 360), 0f));
            if (GUI.Button(new Rect((iconWidth * 6), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[18]))
                CreateBox(18, Quaternion.Euler(0f, UnityEngine.Random.Range(0, 360), 0f));
            if (GUI.Button(new Rect((iconWidth * 7), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[19]))
                CreateBox(19, Quaternion.Euler(0f, UnityEngine.Random.Range(0, 360), 0f));
            if (GUI.Button(new Rect((iconWidth * 8), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[20]))
                CreateBox(20, Quaternion.Euler(0f, UnityEngine.Random.Range(0, 360), 0f));
        }
        if (iconSet == 1)
        {
            if (GUI.Button(new Rect((iconWidth * 1), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[10]))
            {
                iconSet = ((iconSet + 1) % 3);
                displayLiteVersion = false;
            }
            if (GUI.Button(new Rect((iconWidth * 2), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[5]))
                CreateBox(5, Quaternion.Euler(0f, 0f, 90f));
            if (GUI.Button(new Rect((iconWidth * 3), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[6]))
                CreateBox(6, Quaternion.identity);
            if (GUI.Button(new Rect((iconWidth * 4), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[7]))
                CreateBox(7, Quaternion.identity);
            if (GUI.Button(new Rect((iconWidth * 5), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[8]))
                CreateBox(8, Quaternion.Euler(0f, 180f, 0f));
            if (GUI.Button(new Rect((iconWidth * 6), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[9]))
                CreateBox(9, Quaternion.identity);
            if (GUI.Button(new Rect((iconWidth * 7), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[11]))
                CreateBox(11, Quaternion.identity);
        }
        if (iconSet == 2)
        {
            if (GUI.Button(new Rect((iconWidth * 1), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[10]))
            {
                iconSet = ((iconSet + 1) % 3);
                displayLiteVersion = false;
            }
            if (GUI.Button(new Rect((iconWidth * 2), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[0]))
                CreateBox(0, Quaternion.Euler(0f, 0f, 270f));
            if (GUI.Button(new Rect((iconWidth * 3), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[1]))
                CreateBox(1, Quaternion.Euler(0f, 0f, 90f));
            if (GUI.Button(new Rect((iconWidth * 4), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[2]))
                CreateBox(2, Quaternion.Euler(0f, 0f, 90f));
            if (GUI.Button(new Rect((iconWidth * 5), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[3]))
                CreateBox(3, Quaternion.Euler(0f, 0f, 90f));
            if (GUI.Button(new Rect((iconWidth * 6), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[12]))
                CreateBox(12, Quaternion.Euler(0f, 0f, 90f));
            if (GUI.Button(new Rect((iconWidth * 7), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[13]))
                CreateBox(13, Quaternion.Euler(0f, 0f, 90f));
            if (GUI.Button(new Rect((iconWidth * 8), (Screen.height - iconWidth), iconWidth, iconWidth), buildIcon[4]))
                CreateBox(4, Quaternion.Euler(0f, 0f, 90f));
        }
        // The notice is four cells wide and two high, starting at cell 3, and is only drawn while
        // set 1 is active.
        if (displayLiteVersion && iconSet == 1)
            if (GUI.Button(new Rect((iconWidth * 3), (Screen.height / 2 - iconWidth), iconWidth * 4, iconWidth * 2), fullVersionImage))
                displayLiteVersion = false;
    }
}
