/*
 * Runs the sticker room: new stickers drop onto a chalkboard and can then be picked up, dragged
 * along it, and either placed or thrown away. CreateSticker instantiates a sticker, hides the icon
 * menu through showIcons and stores the sticker's name in stickerName. Update raycasts from the
 * pointer every frame. A mouse press picks a sticker by name and holding drags it. Releasing over
 * the Chalk Board Boundary places it, while releasing elsewhere destroys it. A stickerName of
 * "Null" means nothing is held, and zIndex feeds render queues so the latest sticker draws on top.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
using UnityEngine;
[Serializable]
public class Room5Stickers : MonoBehaviour
{
    public Texture2D doorLeftIcon;
    public Texture2D doorRightIcon;
    public Texture2D fullVersionImage;
    public Texture2D iconReset;
    public Texture2D iconSwitch;
    public AudioClip sfxSwitch;
    public AudioClip sfxTouch;
    public AudioClip sfxChh;
    public AudioClip sfxClick;
    public AudioClip sfxCreateSticker;
    public string stickerName;
    public GameObject[] stickerFood;
    public GameObject[] stickerNumber;
    private bool displayLiteVersion;
    private bool displayDoors;
    private GuiScript guiScript;
    private bool liteVersion;
    private float iconRow1;
    private float iconRow2;
    private int iconSet;
    private float iconHeight;
    private float iconWidth;
    private Vector3 liftScale;
    private bool newSticker;
    private Vector3 origScale;
    /// <summary>
    /// Forwards to the static StickerGuiMenu.showMenu, so hiding or showing icons here changes that
    /// menu directly.
    /// </summary>
    private bool showIcons { get { return StickerGuiMenu.showMenu; } set { StickerGuiMenu.showMenu = value; } }
    private StickerGuiMenu stickerGuiScript;
    private int zIndex;
    public virtual void Start()
    {
        guiScript = (GuiScript)GameObject.Find("Game Music(Clone)").GetComponent(typeof(GuiScript));
        stickerGuiScript = (StickerGuiMenu)GetComponent(typeof(StickerGuiMenu));
        if (UniversalScript.liteVersion)
            liteVersion = true;
        else
            liteVersion = false;
        displayLiteVersion = false;
        UniversalScript.levelNumber = 5;
        Reload();
        GameObject chalkBoardObject = GameObject.Find("ChalkBoard");
        // Render queue 0 makes the chalkboard draw before every sticker, whose queues start at 8.
        chalkBoardObject.renderer.material.renderQueue = 0;
    }
    public virtual void Update()
    {
        Ray ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit[] hits = null;
        // Mask -7 skips layers 1 and 2; the same hits serve both the pick and the drag steps
        // below.
        hits = Physics.RaycastAll(ray1, 200f, -7);
        if (Input.GetMouseButtonDown(0))
        {
            displayLiteVersion = false;
            // Picks are prioritised: ordinary stickers first, then names starting with Chees, then
            // Plate, so a sticker lying on a plate is grabbed before the plate.
            for (int i = 0; i < Extensions.get_length(hits); i++)
                if (hits[i].collider.tag == "Sticker" && hits[i].collider.gameObject.name.Substring(0, 5) != "Plate" && hits[i].collider.gameObject.name.Substring(0, 5) != "Chees")
                {
                    AudioSource.PlayClipAtPoint(sfxClick, Camera.main.transform.position, 1f);
                    origScale = hits[i].collider.gameObject.transform.localScale;
                    liftScale = (origScale + new Vector3(0.2f, 0.2f, -1f));
                    stickerName = hits[i].collider.name;
                    hits[i].collider.gameObject.rigidbody.useGravity = false;
                    // Kinematic with no gravity, so the sticker follows the pointer without
                    // physics pulling it down.
                    hits[i].collider.gameObject.rigidbody.isKinematic = true;
                    zIndex++;
                    // Each pick raises zIndex, e.g. from 10 after Reload to 11, so the picked
                    // sticker draws above earlier ones.
                    hits[i].collider.gameObject.renderer.material.renderQueue = zIndex;
                    newSticker = false;
                    return;
                }
            for (int i = 0; i < Extensions.get_length(hits); i++)
                if (hits[i].collider.gameObject.name.Substring(0, 5) == "Chees")
                {
                    AudioSource.PlayClipAtPoint(sfxClick, Camera.main.transform.position, 1f);
                    origScale = hits[i].collider.gameObject.transform.localScale;
                    liftScale = (origScale + new Vector3(0.2f, 0.2f, -1f));
                    stickerName = hits[i].collider.name;
                    hits[i].collider.gameObject.rigidbody.useGravity = false;
                    hits[i].collider.gameObject.rigidbody.isKinematic = true;
                    zIndex++;
                    // Cheese and plates keep fixed queues 9 and 8, so they stay beneath ordinary
                    // stickers and cheese stays above plates.
                    hits[i].collider.gameObject.renderer.material.renderQueue = 9;
                    newSticker = false;
                    return;
                }
            for (int i = 0; i < Extensions.get_length(hits); i++)
                if (hits[i].collider.gameObject.name.Substring(0, 5) == "Plate")
                {
                    AudioSource.PlayClipAtPoint(sfxClick, Camera.main.transform.position, 1f);
                    origScale = hits[i].collider.gameObject.transform.localScale;
                    liftScale = (origScale + new Vector3(0.2f, 0.2f, -1f));
                    stickerName = hits[i].collider.name;
                    hits[i].collider.gameObject.rigidbody.useGravity = false;
                    hits[i].collider.gameObject.rigidbody.isKinematic = true;
                    zIndex++;
                    hits[i].collider.gameObject.renderer.material.renderQueue = 8;
                    newSticker = false;
                    return;
                }
        }
        // "Null" is the no-sticker sentinel, set by Reload and after each drop.
        if (stickerName != "Null")
        {
            GameObject tempSticker = GameObject.Find(stickerName);
            if (!tempSticker)
                return;
            // A freshly created sticker (newSticker true) ignores drag and drop until a mouse
            // press picks it up.
            if (Input.GetMouseButton(0) && !newSticker)
            {
                for (int i = 0; i < Extensions.get_length(hits); i++)
                {
                    if (hits[i].collider.name == "Chalk Board Boundary")
                    {
                        // Slerp with t = deltaTime * 50 is about 0.83 at 60 fps, so the sticker
                        // nearly reaches the pointer each frame. Whichever of the board or
                        // DragPlane comes first in the hits array decides the frame.
                        tempSticker.transform.position = Vector3.Slerp(tempSticker.transform.position, hits[i].point, Time.deltaTime * 50);
                        tempSticker.transform.localScale = origScale;
                        tempSticker.renderer.enabled = true;
                        return;
                    }
                    else
                        if (hits[i].collider.name == "DragPlane")
                        {
                            // Off the board but over the DragPlane, the sticker is hidden while
                            // held.
                            tempSticker.renderer.enabled = false;
                            return;
                        }
                }
            }
            else
            {
                for (int i = 0; i < Extensions.get_length(hits); i++)
                    if (hits[i].collider.name == "Chalk Board Boundary" && !newSticker)
                    {
                        AudioSource.PlayClipAtPoint(sfxTouch, Camera.main.transform.position, 1f);
                        // On release over the board it snaps exactly to the hit point, clears the
                        // sentinel and brings the icon menu back.
                        tempSticker.transform.position = hits[i].point;
                        tempSticker.transform.localScale = origScale;
                        stickerName = "Null";
                        showIcons = true;
                        return;
                    }
                // Released anywhere else, the held sticker is destroyed.
                if (!newSticker)
                {
                    stickerName = "Null";
                    UnityEngine.Object.Destroy(tempSticker);
                    AudioSource.PlayClipAtPoint(sfxChh, Camera.main.transform.position, 0.5f);
                    showIcons = true;
                }
            }
        }
    }
    public virtual void Reload()
    {
        // Door buttons show only when doorOption is 1.
        displayDoors = UniversalScript.doorOption == 1;
        StickerGuiMenu.iconSet = IconSet.Nothing;
        displayLiteVersion = false;
        stickerName = "Null";
        // Integer divisions size the icons, e.g. 1024 / 12 = 85 and 768 / 13 = 59, giving rows at
        // 650 and 709.
        iconWidth = (Screen.width / 12);
        iconHeight = (Screen.height / 13);
        iconRow1 = (Screen.height - (iconHeight * 2));
        iconRow2 = (Screen.height - iconHeight);
        GameObject[] stickers = GameObject.FindGameObjectsWithTag("Sticker");
        for (int i = 0; i < stickers.Length; i++)
            UnityEngine.Object.Destroy(stickers[i]);
        showIcons = true;
        // zIndex restarts at 10, above the fixed plate and cheese queues.
        zIndex = 10;
    }
    public virtual void OnGUI()
    {
        if (displayLiteVersion)
            if (GUI.Button(new Rect((iconWidth * 3), (Screen.height / 2 - iconWidth), iconWidth * 4, iconWidth * 2), fullVersionImage))
                displayLiteVersion = false;
        if (displayDoors)
        {
            // The button is drawn whatever canClick says; a click only counts when canClick is
            // true.
            if (GUI.Button(new Rect(0f, (iconHeight * 5), (iconWidth * 0.5f), (iconHeight * 2)), doorLeftIcon) && guiScript.canClick)
                guiScript.DoorClicked("Minus");
            if (GUI.Button(new Rect((Screen.width - (iconWidth * 0.5f)), (iconHeight * 5), (iconWidth * 0.5f), (iconHeight * 2)), doorRightIcon) && guiScript.canClick)
                guiScript.DoorClicked("Plus");
        }
    }
    public virtual IEnumerator CreateSticker(GameObject sticker, Quaternion stickerRotation)
    {
        // In lite builds only icon sets with enum value 2 or lower create stickers; higher sets
        // show fullVersionImage instead.
        if (liteVersion && (int)StickerGuiMenu.iconSet > 2)
        {
            displayLiteVersion = true;
            yield break;
        }
        // Flips tempY between 0 and 180; any non-zero value becomes 0.
        stickerGuiScript.tempY = (stickerGuiScript.tempY != 0 ? 0 : 180);
        StickerGuiMenu.iconSet = IconSet.Nothing;
        showIcons = false;
        newSticker = true;
        zIndex++;
        GameObject instSticker = null;
        instSticker = (GameObject)UnityEngine.Object.Instantiate(sticker, new Vector3(0f, 15f, 9f), stickerRotation);
        // Waits one frame before setting render queue, name and velocity on the clone.
        yield return null;
        instSticker.renderer.material.renderQueue = zIndex;
        // Appending zIndex gives a name such as X(Clone)12, which Update then looks up through
        // stickerName.
        instSticker.name = instSticker.name + zIndex;
        // The downward speed of 30 drops the sticker from its spawn height of 15.
        instSticker.rigidbody.velocity = new Vector3(0f, -30f, 0f);
        stickerName = instSticker.name;
        AudioSource.PlayClipAtPoint(sfxCreateSticker, Camera.main.transform.position, 1f);
    }
}
