/*
 * Draws a Unity immediate-mode GUI menu with three jobs: swap a background texture, forward a
 * reload request to Room5Stickers, and pick sticker prefabs from category panels laid out on a
 * screen grid of 7 columns by 6 rows. Start caches the Room5Stickers component on the same
 * GameObject and the grid cell size. OnGUI then redeclares every button on each GUI event and
 * reads the shared static iconSet to decide which sticker panel to draw. Pressing or holding a
 * sticker button hands the matching prefab and a rotation to Room5Stickers.CreateSticker, run as a
 * coroutine on that component. ChangeBackground cycles bgTex onto bgPlane and closes any open
 * panel.
 */
using System;
using UnityEngine;

[System.Serializable]
public class StickerGuiMenu : MonoBehaviour
{
    /// <summary>
    /// Icon of the button that switches between the two animal panels; the same texture is used in
    /// both directions.
    /// </summary>
    public Texture2D arrowImg;
    /// <summary>
    /// Object whose renderer material receives the texture chosen by ChangeBackground.
    /// </summary>
    public GameObject bgPlane;
    /// <summary>
    /// Backgrounds cycled in array order by ChangeBackground; it must hold at least one texture,
    /// since an empty array makes the modulo there divide by zero.
    /// </summary>
    public Texture[] bgTex;
    /// <summary>
    /// Texture for the small half-cell reload button in the top-left corner.
    /// </summary>
    public Texture2D reloadImg;
    /// <summary>
    /// Clip played at the main camera when reloading, when going back from the second animal panel,
    /// and on each background change.
    /// </summary>
    public AudioClip sfxSwitch;
    /// <summary>
    /// Skin holding the styles for every button this menu draws.
    /// </summary>
    public GUISkin stickerGuiSkin;
    /// <summary>
    /// Y angle in degrees of the Euler rotation passed to CreateSticker for every category except
    /// Numbers, which always uses 180; the int is widened to float in each Quaternion.Euler call.
    /// </summary>
    public int tempY;

    /// <summary>
    /// Room5Stickers found on this same GameObject in Start; it creates the stickers, owns their
    /// coroutines and handles Reload, so OnGUI relies on Start having found one.
    /// </summary>
    private Room5Stickers stickerScript;
    /// <summary>
    /// Width of one grid cell, a seventh of the screen width taken once in Start; every button
    /// rectangle is expressed in multiples of it.
    /// </summary>
    private float iconWidth;
    /// <summary>
    /// Height of one grid cell, a sixth of the screen height, so row 5 is the bottom row that holds
    /// the category buttons.
    /// </summary>
    private float iconHeight;
    /// <summary>
    /// Index into bgTex of the texture last applied by ChangeBackground; it starts at 0 as the int
    /// field default.
    /// </summary>
    private int curTex;

    /// <summary>
    /// Category whose sticker panel OnGUI draws; being static, it is one value shared by every
    /// instance and readable from other classes, and Start resets it to Nothing.
    /// </summary>
    [NonSerialized]
    public static IconSet iconSet;
    /// <summary>
    /// While true, OnGUI draws the bottom-row category buttons and the reload button; nothing in
    /// this class changes it, and the sticker panel for iconSet is drawn whether or not it is true.
    /// </summary>
    [NonSerialized]
    public static bool showMenu = true;

    /// <summary>
    /// Icon of the bottom-row button that calls ChangeBackground.
    /// </summary>
    public Texture2D bgIcon;
    /// <summary>
    /// Bottom-row icons for the category toggles; each toggle flips iconSet between its category
    /// and Nothing.
    /// </summary>
    public Texture2D numbersIcon;
    public Texture2D fishIcon;
    public Texture2D foodIcon;
    public Texture2D animalsIcon;
    public Texture2D fancyIcon;
    /// <summary>
    /// The sticker icon arrays pair index by index with the GameObject arrays after them: the
    /// button showing stickerNumbersIcon[i] creates numberSticker[i]. Each array must be at least
    /// as long as its panel uses (15 for numbers and fish, 22 for food, 20 for each animal panel,
    /// 24 for fancy icons), or drawing that panel throws IndexOutOfRangeException.
    /// </summary>
    public Texture2D[] stickerNumbersIcon;
    public Texture2D[] stickerFoodIcon;
    public Texture2D[] stickerAnimalIcon;
    public Texture2D[] stickerAnimal2Icon;
    public Texture2D[] stickerFishIcon;
    public Texture2D[] stickerFancyIcon;
    /// <summary>
    /// Prefabs handed to CreateSticker, one for each icon at the same index.
    /// </summary>
    public GameObject[] numberSticker;
    public GameObject[] foodSticker;
    public GameObject[] animalSticker;
    public GameObject[] animal2Sticker;
    public GameObject[] fishSticker;
    public GameObject[] fancyIconSticker;

    /// <summary>
    /// Caches what OnGUI needs: the sticker component and the cell size, and clears any panel
    /// selection left from before.
    /// </summary>
    public virtual void Start()
    {
        // A static field keeps its value across scene loads, so it is reset here each time this
        // component starts.
        iconSet = IconSet.Nothing;
        // GetComponent returns null when the GameObject has no Room5Stickers, and the first press
        // that reaches stickerScript would then throw.
        stickerScript = (Room5Stickers)GetComponent(typeof (Room5Stickers));
        // Screen.width and 7 are both ints, so the division truncates before the float is stored:
        // a 1024-pixel width gives 146, not 146.29, and seven cells then cover 1022 pixels. The
        // size is not recomputed if the screen is resized later.
        iconWidth = Screen.width/7;
        // Same integer division by 6: 768 pixels gives 128, and 600 gives 100.
        iconHeight = Screen.height/6;
    }

    /// <summary>
    /// Unity calls this several times per frame, once per GUI event, so every button is redeclared
    /// each time and its hit test runs against the current event. The order is: return early during
    /// instructions, draw the menu row, then test each panel block. The panel blocks are separate
    /// if statements, so a panel chosen earlier in the same call is still drawn by a later block.
    /// </summary>
    public virtual void OnGUI()
    {
        // While GameMusic.displayInstructions is true nothing is drawn, so no menu or panel button
        // can be pressed and iconSet keeps its value.
        if (GameMusic.displayInstructions)
        {
            return;
        }

        // Assigned on every call before any control, so each button below is styled by
        // stickerGuiSkin.
        GUI.skin = stickerGuiSkin;

        // Black tint for the background images of every control drawn after this point in the
        // current call.
        GUI.backgroundColor = Color.black;
        
        // Bottom row at y = 5 cells: background at column 1, then Numbers, Food, Animals and Fish
        // at columns 2 to 5. Because this row runs before the panel checks, a press here changes
        // which panel is drawn later in the same call.
        if (showMenu) {
            if (GUI.Button(new Rect(iconWidth*1, iconHeight*5, iconWidth, iconHeight), bgIcon)) ChangeBackground();
            // Toggle example: from Nothing or Food a press gives Numbers; from Numbers it gives
            // Nothing.
            if (GUI.Button(new Rect(iconWidth*2, iconHeight*5, iconWidth, iconHeight), numbersIcon)) iconSet = (iconSet != IconSet.Numbers) ? IconSet.Numbers : IconSet.Nothing;
            if (GUI.Button(new Rect(iconWidth*3, iconHeight*5, iconWidth, iconHeight), foodIcon)) iconSet = (iconSet != IconSet.Food) ? IconSet.Food : IconSet.Nothing;
            // Animals2 counts as different from Animals here, so pressing this while the second
            // animal panel is open returns to the first panel instead of closing it.
            if (GUI.Button(new Rect(iconWidth * 4, iconHeight * 5, iconWidth, iconHeight), animalsIcon)) iconSet = (iconSet != IconSet.Animals) ? IconSet.Animals : IconSet.Nothing;
            if (GUI.Button(new Rect(iconWidth * 5, iconHeight * 5, iconWidth, iconHeight), fishIcon)) iconSet = (iconSet != IconSet.Fish) ? IconSet.Fish : IconSet.Nothing;
            // Reload button, half a cell square at the screen origin; no panel button reaches row
            // 0 or x below half a cell, so they never overlap.
            if (GUI.Button(new Rect(0, 0, iconWidth*.5f, iconHeight*.5f), reloadImg))
            {
                // PlayClipAtPoint creates a temporary audio source at the main camera's position,
                // so the sound is heard at the camera wherever this GameObject is; Camera.main is
                // null without a camera tagged MainCamera.
                AudioSource.PlayClipAtPoint(sfxSwitch, Camera.main.transform.position);
                // Reload is defined on Room5Stickers; this menu only forwards the press.
                stickerScript.Reload();
            }
        }

        // Numbers panel: a 5-by-3 grid at columns 1 to 5 and rows 1 to 3, filled left to right and
        // then top to bottom, so index = 5 * (row - 1) + (column - 1). For example, column 3 of
        // row 2 is index 7. RepeatButton reports true on each OnGUI call while the mouse is held
        // on it, not only on release, so holding a sticker button starts a new CreateSticker
        // coroutine on each such call.
        if (iconSet == IconSet.Numbers)
        {
            // Numbers stickers use a fixed rotation of 90 degrees about X and 180 about Y and
            // ignore tempY. StartCoroutine_Auto runs the coroutine on stickerScript, so it belongs
            // to that component, not to this menu.
            if (GUI.RepeatButton(new Rect(iconWidth*1, iconHeight*1, iconWidth, iconHeight), stickerNumbersIcon[0])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(numberSticker[0], Quaternion.Euler(90.0f, 180f, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*2, iconHeight*1, iconWidth, iconHeight), stickerNumbersIcon[1])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(numberSticker[1], Quaternion.Euler(90.0f, 180f, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*3, iconHeight*1, iconWidth, iconHeight), stickerNumbersIcon[2])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(numberSticker[2], Quaternion.Euler(90.0f, 180f, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*4, iconHeight*1, iconWidth, iconHeight), stickerNumbersIcon[3])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(numberSticker[3], Quaternion.Euler(90.0f, 180f, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*5, iconHeight*1, iconWidth, iconHeight), stickerNumbersIcon[4])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(numberSticker[4], Quaternion.Euler(90.0f, 180f, 0)));
            
            // The second row starts at index 5: column 1 gives 5 and column 5 gives 9.
            if (GUI.RepeatButton(new Rect(iconWidth*1, iconHeight*2, iconWidth, iconHeight), stickerNumbersIcon[5])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(numberSticker[5], Quaternion.Euler(90.0f, 180f, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*2, iconHeight*2, iconWidth, iconHeight), stickerNumbersIcon[6])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(numberSticker[6], Quaternion.Euler(90.0f, 180f, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*3, iconHeight*2, iconWidth, iconHeight), stickerNumbersIcon[7])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(numberSticker[7], Quaternion.Euler(90.0f, 180f, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*4, iconHeight*2, iconWidth, iconHeight), stickerNumbersIcon[8])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(numberSticker[8], Quaternion.Euler(90.0f, 180f, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*5, iconHeight*2, iconWidth, iconHeight), stickerNumbersIcon[9])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(numberSticker[9], Quaternion.Euler(90.0f, 180f, 0)));
            
            if (GUI.RepeatButton(new Rect(iconWidth*1, iconHeight*3, iconWidth, iconHeight), stickerNumbersIcon[10])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(numberSticker[10], Quaternion.Euler(90.0f, 180f, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*2, iconHeight*3, iconWidth, iconHeight), stickerNumbersIcon[11])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(numberSticker[11], Quaternion.Euler(90.0f, 180f, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*3, iconHeight*3, iconWidth, iconHeight), stickerNumbersIcon[12])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(numberSticker[12], Quaternion.Euler(90.0f, 180f, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*4, iconHeight*3, iconWidth, iconHeight), stickerNumbersIcon[13])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(numberSticker[13], Quaternion.Euler(90.0f, 180f, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*5, iconHeight*3, iconWidth, iconHeight), stickerNumbersIcon[14])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(numberSticker[14], Quaternion.Euler(90.0f, 180f, 0)));
        }

        // Food panel: two double-width buttons for indexes 0 and 1 sit at rows 1 and 2 on the
        // left, a 2-by-2 block for indexes 2 to 5 sits below them, and a 4-by-4 grid for indexes 6
        // to 21 fills columns 2.5 to 5.5. The half-cell offsets center this six-cell-wide layout
        // in the seven-column screen, spanning x from 0.5 to 6.5 cells.
        if (iconSet == IconSet.Food)
        {
            // Width iconWidth * 2 makes this button and the next one span both left-hand columns,
            // which indexes 2 to 5 split into single cells below.
            if (GUI.RepeatButton(new Rect(iconWidth*.5f, iconHeight*1, iconWidth*2, iconHeight), stickerFoodIcon[0])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[0], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*.5f, iconHeight*2, iconWidth*2, iconHeight), stickerFoodIcon[1])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[1], Quaternion.Euler(90.0f, tempY, 0)));
            
            // Lower-left block: single-width buttons at x 0.5 and 1.5, with index = 2 + 2 * (row -
            // 3) + (x - 0.5); for example, x 1.5 on row 4 is index 5.
            if (GUI.RepeatButton(new Rect(iconWidth*.5f, iconHeight*3, iconWidth, iconHeight), stickerFoodIcon[2])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[2], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*1.5f, iconHeight*3, iconWidth, iconHeight), stickerFoodIcon[3])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[3], Quaternion.Euler(90.0f, tempY, 0)));
            
            if (GUI.RepeatButton(new Rect(iconWidth*.5f, iconHeight*4, iconWidth, iconHeight), stickerFoodIcon[4])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[4], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*1.5f, iconHeight*4, iconWidth, iconHeight), stickerFoodIcon[5])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[5], Quaternion.Euler(90.0f, tempY, 0)));
            
            // Right-hand grid: index = 6 + 4 * (row - 1) + (x - 2.5); for example, x 4.5 on row 3
            // gives 6 + 8 + 2 = 16.
            if (GUI.RepeatButton(new Rect(iconWidth*2.5f, iconHeight*1, iconWidth, iconHeight), stickerFoodIcon[6])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[6], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*3.5f, iconHeight*1, iconWidth, iconHeight), stickerFoodIcon[7])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[7], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*4.5f, iconHeight*1, iconWidth, iconHeight), stickerFoodIcon[8])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[8], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*5.5f, iconHeight*1, iconWidth, iconHeight), stickerFoodIcon[9])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[9], Quaternion.Euler(90.0f, tempY, 0)));
            
            if (GUI.RepeatButton(new Rect(iconWidth*2.5f, iconHeight*2, iconWidth, iconHeight), stickerFoodIcon[10])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[10], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*3.5f, iconHeight*2, iconWidth, iconHeight), stickerFoodIcon[11])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[11], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*4.5f, iconHeight*2, iconWidth, iconHeight), stickerFoodIcon[12])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[12], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*5.5f, iconHeight*2, iconWidth, iconHeight), stickerFoodIcon[13])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[13], Quaternion.Euler(90.0f, tempY, 0)));
            
            if (GUI.RepeatButton(new Rect(iconWidth*2.5f, iconHeight*3, iconWidth, iconHeight), stickerFoodIcon[14])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[14], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*3.5f, iconHeight*3, iconWidth, iconHeight), stickerFoodIcon[15])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[15], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*4.5f, iconHeight*3, iconWidth, iconHeight), stickerFoodIcon[16])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[16], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*5.5f, iconHeight*3, iconWidth, iconHeight), stickerFoodIcon[17])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[17], Quaternion.Euler(90.0f, tempY, 0)));
            
            if (GUI.RepeatButton(new Rect(iconWidth*2.5f, iconHeight*4, iconWidth, iconHeight), stickerFoodIcon[18])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[18], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*3.5f, iconHeight*4, iconWidth, iconHeight), stickerFoodIcon[19])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[19], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*4.5f, iconHeight*4, iconWidth, iconHeight), stickerFoodIcon[20])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[20], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth*5.5f, iconHeight*4, iconWidth, iconHeight), stickerFoodIcon[21])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(foodSticker[21], Quaternion.Euler(90.0f, tempY, 0)));
        }
        
        // First animal panel: indexes 0 to 11 fill six columns at x 0.5 to 5.5 on rows 1 and 2.
        // Indexes 12 to 19 fill x 2.5 to 5.5 on rows 3 and 4, leaving the lower-left two-by-two
        // area to the arrow button.
        if(iconSet == IconSet.Animals)
        {
            // The arrow is drawn before the sticker buttons. When it switches to Animals2, the
            // rest of this panel still draws in this call, and the Animals2 block further down
            // then sees the new value and draws too.
            if (GUI.Button(new Rect(iconWidth * .5f, iconHeight * 3, iconWidth * 2, iconHeight * 2), arrowImg))
            {
                iconSet = IconSet.Animals2;
            }

            // Every panel except Numbers passes Quaternion.Euler(90, tempY, 0); tempY is read on
            // each call, so for tempY = 45 the rotation is 90 degrees about X and 45 about Y.
            if (GUI.RepeatButton(new Rect(iconWidth * .5f, iconHeight * 1, iconWidth, iconHeight), stickerAnimalIcon[0])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[0], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 1.5f, iconHeight * 1, iconWidth, iconHeight), stickerAnimalIcon[1])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[1], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 2.5f, iconHeight * 1, iconWidth, iconHeight), stickerAnimalIcon[2])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[2], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 3.5f, iconHeight * 1, iconWidth, iconHeight), stickerAnimalIcon[3])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[3], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 4.5f, iconHeight * 1, iconWidth, iconHeight), stickerAnimalIcon[4])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[4], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 5.5f, iconHeight * 1, iconWidth, iconHeight), stickerAnimalIcon[5])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[5], Quaternion.Euler(90.0f, tempY, 0)));
            
            // Row 2 continues the six-column pattern: index = 6 + (x - 0.5).
            if (GUI.RepeatButton(new Rect(iconWidth * .5f, iconHeight * 2, iconWidth, iconHeight), stickerAnimalIcon[6])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[6], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 1.5f, iconHeight * 2, iconWidth, iconHeight), stickerAnimalIcon[7])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[7], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 2.5f, iconHeight * 2, iconWidth, iconHeight), stickerAnimalIcon[8])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[8], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 3.5f, iconHeight * 2, iconWidth, iconHeight), stickerAnimalIcon[9])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[9], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 4.5f, iconHeight * 2, iconWidth, iconHeight), stickerAnimalIcon[10])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[10], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 5.5f, iconHeight * 2, iconWidth, iconHeight), stickerAnimalIcon[11])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[11], Quaternion.Euler(90.0f, tempY, 0)));
            
            // Rows 3 and 4 start at x 2.5 because the arrow covers x 0.5 to 2.5 on those rows;
            // index = 12 + 4 * (row - 3) + (x - 2.5), so x 3.5 on row 4 is index 17.
            if (GUI.RepeatButton(new Rect(iconWidth * 2.5f, iconHeight * 3, iconWidth, iconHeight), stickerAnimalIcon[12])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[12], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 3.5f, iconHeight * 3, iconWidth, iconHeight), stickerAnimalIcon[13])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[13], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 4.5f, iconHeight * 3, iconWidth, iconHeight), stickerAnimalIcon[14])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[14], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 5.5f, iconHeight * 3, iconWidth, iconHeight), stickerAnimalIcon[15])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[15], Quaternion.Euler(90.0f, tempY, 0)));

            if (GUI.RepeatButton(new Rect(iconWidth * 2.5f, iconHeight * 4, iconWidth, iconHeight), stickerAnimalIcon[16])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[16], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 3.5f, iconHeight * 4, iconWidth, iconHeight), stickerAnimalIcon[17])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[17], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 4.5f, iconHeight * 4, iconWidth, iconHeight), stickerAnimalIcon[18])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[18], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 5.5f, iconHeight * 4, iconWidth, iconHeight), stickerAnimalIcon[19])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animalSticker[19], Quaternion.Euler(90.0f, tempY, 0)));
        }

        // Second animal panel: the same layout and index pattern as the first, built from
        // stickerAnimal2Icon and animal2Sticker, so a given cell creates a different prefab here.
        if (iconSet == IconSet.Animals2)
        {
            // The arrow here returns to the first panel and plays sfxSwitch at volume 1. The
            // Animals block was already tested earlier in this call, so the first panel appears
            // from the next GUI call on, while the rest of this panel is still drawn in this one.
            if (GUI.Button(new Rect(iconWidth * .5f, iconHeight * 3, iconWidth * 2, iconHeight * 2), arrowImg))
            {
                AudioSource.PlayClipAtPoint(sfxSwitch, Camera.main.transform.position, 1);
                iconSet = IconSet.Animals;
            }

            if (GUI.RepeatButton(new Rect(iconWidth * .5f, iconHeight * 1, iconWidth, iconHeight), stickerAnimal2Icon[0])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[0], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 1.5f, iconHeight * 1, iconWidth, iconHeight), stickerAnimal2Icon[1])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[1], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 2.5f, iconHeight * 1, iconWidth, iconHeight), stickerAnimal2Icon[2])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[2], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 3.5f, iconHeight * 1, iconWidth, iconHeight), stickerAnimal2Icon[3])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[3], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 4.5f, iconHeight * 1, iconWidth, iconHeight), stickerAnimal2Icon[4])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[4], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 5.5f, iconHeight * 1, iconWidth, iconHeight), stickerAnimal2Icon[5])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[5], Quaternion.Euler(90.0f, tempY, 0)));
            
            if (GUI.RepeatButton(new Rect(iconWidth * .5f, iconHeight * 2, iconWidth, iconHeight), stickerAnimal2Icon[6])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[6], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 1.5f, iconHeight * 2, iconWidth, iconHeight), stickerAnimal2Icon[7])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[7], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 2.5f, iconHeight * 2, iconWidth, iconHeight), stickerAnimal2Icon[8])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[8], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 3.5f, iconHeight * 2, iconWidth, iconHeight), stickerAnimal2Icon[9])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[9], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 4.5f, iconHeight * 2, iconWidth, iconHeight), stickerAnimal2Icon[10])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[10], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 5.5f, iconHeight * 2, iconWidth, iconHeight), stickerAnimal2Icon[11])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[11], Quaternion.Euler(90.0f, tempY, 0)));
            
            if (GUI.RepeatButton(new Rect(iconWidth * 2.5f, iconHeight * 3, iconWidth, iconHeight), stickerAnimal2Icon[12])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[12], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 3.5f, iconHeight * 3, iconWidth, iconHeight), stickerAnimal2Icon[13])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[13], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 4.5f, iconHeight * 3, iconWidth, iconHeight), stickerAnimal2Icon[14])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[14], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 5.5f, iconHeight * 3, iconWidth, iconHeight), stickerAnimal2Icon[15])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[15], Quaternion.Euler(90.0f, tempY, 0)));
            
            if (GUI.RepeatButton(new Rect(iconWidth * 2.5f, iconHeight * 4, iconWidth, iconHeight), stickerAnimal2Icon[16])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[16], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 3.5f, iconHeight * 4, iconWidth, iconHeight), stickerAnimal2Icon[17])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[17], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 4.5f, iconHeight * 4, iconWidth, iconHeight), stickerAnimal2Icon[18])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[18], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 5.5f, iconHeight * 4, iconWidth, iconHeight), stickerAnimal2Icon[19])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(animal2Sticker[19], Quaternion.Euler(90.0f, tempY, 0)));
        }
        
        // Fish panel: the same 5-by-3 grid and index formula as Numbers, index = 5 * (row - 1) +
        // (column - 1), but with the tempY rotation instead of a fixed 180.
        if(iconSet == IconSet.Fish)
        {
            if (GUI.RepeatButton(new Rect(iconWidth * 1, iconHeight * 1, iconWidth, iconHeight), stickerFishIcon[0])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fishSticker[0], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 2, iconHeight * 1, iconWidth, iconHeight), stickerFishIcon[1])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fishSticker[1], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 3, iconHeight * 1, iconWidth, iconHeight), stickerFishIcon[2])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fishSticker[2], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 4, iconHeight * 1, iconWidth, iconHeight), stickerFishIcon[3])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fishSticker[3], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 5, iconHeight * 1, iconWidth, iconHeight), stickerFishIcon[4])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fishSticker[4], Quaternion.Euler(90.0f, tempY, 0)));
            
            if (GUI.RepeatButton(new Rect(iconWidth * 1, iconHeight * 2, iconWidth, iconHeight), stickerFishIcon[5])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fishSticker[5], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 2, iconHeight * 2, iconWidth, iconHeight), stickerFishIcon[6])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fishSticker[6], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 3, iconHeight * 2, iconWidth, iconHeight), stickerFishIcon[7])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fishSticker[7], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 4, iconHeight * 2, iconWidth, iconHeight), stickerFishIcon[8])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fishSticker[8], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 5, iconHeight * 2, iconWidth, iconHeight), stickerFishIcon[9])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fishSticker[9], Quaternion.Euler(90.0f, tempY, 0)));
            
            if (GUI.RepeatButton(new Rect(iconWidth * 1, iconHeight * 3, iconWidth, iconHeight), stickerFishIcon[10])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fishSticker[10], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 2, iconHeight * 3, iconWidth, iconHeight), stickerFishIcon[11])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fishSticker[11], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 3, iconHeight * 3, iconWidth, iconHeight), stickerFishIcon[12])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fishSticker[12], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 4, iconHeight * 3, iconWidth, iconHeight), stickerFishIcon[13])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fishSticker[13], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 5, iconHeight * 3, iconWidth, iconHeight), stickerFishIcon[14])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fishSticker[14], Quaternion.Euler(90.0f, tempY, 0)));
        }

        // Fancy panel: a full 6-by-4 grid at x 0.5 to 5.5, with index = 6 * (row - 1) + (x - 0.5);
        // for example, x 3.5 on row 3 is index 15. No button in this class assigns FancyIcons, so
        // this panel is drawn only while iconSet holds that value.
        if (iconSet == IconSet.FancyIcons)
        {
            if (GUI.RepeatButton(new Rect(iconWidth * .5f, iconHeight * 1, iconWidth, iconHeight), stickerFancyIcon[0])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[0], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 1.5f, iconHeight * 1, iconWidth, iconHeight), stickerFancyIcon[1])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[1], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 2.5f, iconHeight * 1, iconWidth, iconHeight), stickerFancyIcon[2])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[2], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 3.5f, iconHeight * 1, iconWidth, iconHeight), stickerFancyIcon[3])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[3], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 4.5f, iconHeight * 1, iconWidth, iconHeight), stickerFancyIcon[4])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[4], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 5.5f, iconHeight * 1, iconWidth, iconHeight), stickerFancyIcon[5])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[5], Quaternion.Euler(90.0f, tempY, 0)));

            if (GUI.RepeatButton(new Rect(iconWidth * .5f, iconHeight * 2, iconWidth, iconHeight), stickerFancyIcon[6])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[6], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 1.5f, iconHeight * 2, iconWidth, iconHeight), stickerFancyIcon[7])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[7], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 2.5f, iconHeight * 2, iconWidth, iconHeight), stickerFancyIcon[8])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[8], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 3.5f, iconHeight * 2, iconWidth, iconHeight), stickerFancyIcon[9])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[9], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 4.5f, iconHeight * 2, iconWidth, iconHeight), stickerFancyIcon[10])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[10], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 5.5f, iconHeight * 2, iconWidth, iconHeight), stickerFancyIcon[11])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[11], Quaternion.Euler(90.0f, tempY, 0)));

            if (GUI.RepeatButton(new Rect(iconWidth * .5f, iconHeight * 3, iconWidth, iconHeight), stickerFancyIcon[12])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[12], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 1.5f, iconHeight * 3, iconWidth, iconHeight), stickerFancyIcon[13])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[13], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 2.5f, iconHeight * 3, iconWidth, iconHeight), stickerFancyIcon[14])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[14], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 3.5f, iconHeight * 3, iconWidth, iconHeight), stickerFancyIcon[15])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[15], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 4.5f, iconHeight * 3, iconWidth, iconHeight), stickerFancyIcon[16])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[16], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 5.5f, iconHeight * 3, iconWidth, iconHeight), stickerFancyIcon[17])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[17], Quaternion.Euler(90.0f, tempY, 0)));

            // Row 4 spans y 4 to 5 cells and ends where the bottom menu row begins, so the panels
            // and the menu row do not overlap.
            if (GUI.RepeatButton(new Rect(iconWidth * .5f, iconHeight * 4, iconWidth, iconHeight), stickerFancyIcon[18])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[18], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 1.5f, iconHeight * 4, iconWidth, iconHeight), stickerFancyIcon[19])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[19], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 2.5f, iconHeight * 4, iconWidth, iconHeight), stickerFancyIcon[20])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[20], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 3.5f, iconHeight * 4, iconWidth, iconHeight), stickerFancyIcon[21])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[21], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 4.5f, iconHeight * 4, iconWidth, iconHeight), stickerFancyIcon[22])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[22], Quaternion.Euler(90.0f, tempY, 0)));
            if (GUI.RepeatButton(new Rect(iconWidth * 5.5f, iconHeight * 4, iconWidth, iconHeight), stickerFancyIcon[23])) stickerScript.StartCoroutine_Auto(stickerScript.CreateSticker(fancyIconSticker[23], Quaternion.Euler(90.0f, tempY, 0)));
        }

    }

    /// <summary>
    /// Advances to the next background, closes any open sticker panel and plays sfxSwitch; it is
    /// called by the bottom-row background button and is public.
    /// </summary>
    public virtual void ChangeBackground()
    {
        // Clears the shared selection, so the panel checks later in the OnGUI call that pressed
        // the button draw nothing.
        iconSet = IconSet.Nothing;
        // Pre-increment, then wrap: with three textures and curTex 2, ++curTex makes 3 and 3 % 3
        // stores 0. Since curTex starts at 0, the first call shows bgTex[1]. An empty bgTex throws
        // DivideByZeroException here.
        curTex = ++curTex % bgTex.Length;
        // renderer is the legacy shortcut to the Renderer component; reading material gives this
        // renderer its own material instance, so the new texture affects only bgPlane.
        bgPlane.renderer.material.mainTexture = bgTex[curTex];
        // Played at the main camera at full volume 1, in the same way as the arrow on the second
        // animal panel.
        AudioSource.PlayClipAtPoint(sfxSwitch, Camera.main.transform.position, 1);
    }
}
