/*
 * Runs one letter-matching round at a time: three letters are spawned in a row, and a fourth
 * "correct letter" object shows the answer in the opposite case. Start finds the music object and
 * runs Reload, which clears and respawns the scene. RandomizeLetters then picks three distinct
 * alphabet indices and one answer, CreateLetters spawns them, and the answer is spoken. Update
 * raycasts on each click and sends hits on letters to CorrectLetterHit or IncorrectLetterHit.
 * CorrectLetterHit clears canClick until the next set of letters exists.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Room1Alphabet : MonoBehaviour {

    public AudioSource sfxSayLetter;

    public string[] aLowAlphabet;
    public string[] aUpAlphabet; 
    public static bool answerLetter;
    /// <summary>
    /// Holds a string taken from an alphabet array, and is compared against the names of clicked
    /// letter objects.
    /// </summary>
    public object correctLetter;
    public GameObject[] letterPosition;
    public ParticleAnimator partHydrant;
    public ParticleSystem[] particleCorrect;
    public ParticleSystem particleIncorrect;
    public ParticleAnimator particleTouch;
    public ParticleAnimator particleTouch2;
    public GameObject prefabLetter;
    public GameObject prefabCorrectLetter;
    public GameObject rm1Boxes;
    /// <summary>
    /// Slots 0–2 hold the three distinct alphabet indices and slot 3 holds the answer's position
    /// (0–2) among them. Being static, it is shared by every instance.
    /// </summary>
    public static UnityScript.Lang.Array randNum = new UnityScript.Lang.Array(new object[] { typeof(Vector2) });
    public int score;
    public AudioClip sfxCheer;
    public AudioClip[] sfxCorrect;
    public AudioClip sfxBoom;
    public AudioClip sfxLetterTouch;
    public AudioClip sfxLetterTouch2;
    public AudioClip sfxHydrant;
    public AudioClip[] sfxIncorrect;
    public bool upperCase = true;

    /// <summary>
    /// Only the "Letter" branch in Update checks this flag, so boxes, the hydrant and the correct
    /// letter stay clickable during a celebration.
    /// </summary>
    private bool canClick = true;
    private GameMusic gmScript;
    private Vector3 hitPosition;
    /// <summary>
    /// Static and set to a value from 0 to 5 each time CreateLetters runs.
    /// </summary>
    public static int letterColor;
    private int numIncorrect;
    // Initialization
    public void Start () {
        
        UniversalScript.levelNumber = 1;
                               
        // Needs an existing object with exactly this name that carries a GameMusic component;
        // every spoken letter runs as a coroutine on it.
        gmScript = (GameMusic)GameObject.Find("Game Music(Clone)").GetComponent(typeof(GameMusic));
        StartCoroutine(Reload());
        
    }
    public void Update () {
        
	        // Ignores all clicks while instructions are displayed.
	        if (GameMusic.displayInstructions)  return;
            	// Create a ray and cast it against the scene
		
                if (Input.GetMouseButtonDown(0))
                {
                    RaycastHit hit = new RaycastHit();
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                    // Every branch below re-casts the same ray and checks a different tag, so one
                    // click can act on only the object that was hit.
                    if (Physics.Raycast(ray, out hit) && hit.transform.tag == "Box")
                    {
                        hit.collider.rigidbody.AddForce(new Vector3(0,500,300),ForceMode.Impulse);
                        
                       AudioSource.PlayClipAtPoint(sfxLetterTouch,transform.position);
                       hit.collider.rigidbody.AddRelativeTorque(new Vector3(Random.Range(-20,20),Random.Range(-20,20),Random.Range(-20,20)),ForceMode.Impulse);
                       Instantiate(particleTouch,hit.point,Random.rotation);
                       
                    }
                    // Only the first character of the correct-letter object's name is passed to
                    // SayLetter.
                    if (Physics.Raycast(ray, out hit) && hit.transform.tag == "CorrectLetter")
                    {
                        hit.collider.rigidbody.AddForce(new Vector3(0,60,0),ForceMode.Impulse);
                        gmScript.StartCoroutine(gmScript.SayLetter(hit.transform.name.Substring(0, 1),0.6f)); 
                        hit.collider.rigidbody.AddRelativeTorque(new Vector3(Random.Range(-20,20),Random.Range(-20,20),Random.Range(-20,20)),ForceMode.Impulse);
                        
                        Instantiate(particleTouch2,hit.point,Random.rotation);
                        
                    }
                    // Besides launching the hydrant, this pushes every Box in the scene upward by
                    // a random acceleration of 100 to 599.
                    if (Physics.Raycast(ray, out hit) && hit.transform.tag == "FireHydrant")
                    {
                       Instantiate(partHydrant,hit.transform.position, Quaternion.identity);
                       hit.collider.rigidbody.AddForce(Vector3.forward*80,ForceMode.Impulse);
                       AudioSource.PlayClipAtPoint(sfxHydrant,Camera.main.transform.position);
                       GameObject[] popBoxes  = GameObject.FindGameObjectsWithTag("Box");
                        foreach (GameObject popBox in popBoxes)       popBox.rigidbody.AddForce(Vector3.up * Random.Range(100,600),ForceMode.Acceleration);
                    
                    }
                    // A letter reacts only if it has a rigidbody and no correct answer is being
                    // celebrated.
                    if (Physics.Raycast(ray, out hit) && hit.transform.tag == "Letter" && hit.collider.rigidbody && canClick)
                    {
                        if ((hit.transform.name == (string)correctLetter))
                        {
                            // Stored so the coroutine can place its particles where the letter was
                            // when it was clicked.
                            hitPosition = hit.transform.position;
                            hit.collider.rigidbody.AddForce(Vector3.forward*1200,ForceMode.Acceleration);
                            score++;
                            
                            
                            StartCoroutine(CorrectLetterHit());

                        }        
                        else
                        {
                            hitPosition = hit.transform.position;
                            hit.collider.rigidbody.AddForce(Vector3.forward*150,ForceMode.Acceleration);
                            // Says the wrongly chosen letter aloud and leaves the round unchanged.
                            gmScript.StartCoroutine(gmScript.SayLetter(hit.transform.name.Substring(0, 1),0.6f));        
                            StartCoroutine(IncorrectLetterHit());
                            
                            
                        }
                    }
                }
            
        }
    /// <summary>
    /// Timeline: it speaks the answer at once, plays the celebration effects after 0.3 s, builds a
    /// new round 3.4 s later and removes a particle 3 s after that. Clicks on letters stay blocked
    /// from the start until the new letters are created.
    /// </summary>
    public IEnumerator CorrectLetterHit()
    {
        canClick = false;
        gmScript.StartCoroutine(gmScript.SayLetter((string)correctLetter, 0));
        yield return new WaitForSeconds(0.3f);

        CharacterScript.Celebrate();
        
        Instantiate(particleCorrect[Random.Range(0,particleCorrect.Length)],hitPosition , Quaternion.identity);
        AudioSource.PlayClipAtPoint(sfxBoom,Camera.main.transform.position);
        AudioSource.PlayClipAtPoint(sfxCorrect[Random.Range(0, sfxCorrect.Length)], transform.position);
        AudioSource.PlayClipAtPoint(sfxCheer,Camera.main.transform.position);
        

        yield return new WaitForSeconds(3.4f);
        
        // Old letters are destroyed before the new ones are chosen and spawned, so the tag
        // searches in DestroyLetters cannot catch the new set.
        DestroyLetters();
        RandomizeLetters();
        StartCoroutine(CreateLetters());
        numIncorrect = 0;
        canClick = true;
        yield return new WaitForSeconds(3);
        // FindWithTag returns a single object, so only one "Particle"-tagged object is removed per
        // call.
        GameObject tempPart = GameObject.FindWithTag("Particle");
        Destroy(tempPart);
    }

    /// <summary>
    /// The marker appears 0.3 above the hit point and 0.8 toward −z. The two waits add up to 3 s
    /// before one "Particle" object is destroyed. Clicking is not blocked here.
    /// </summary>
    public IEnumerator IncorrectLetterHit()
    {
        Instantiate(particleIncorrect,new Vector3(hitPosition.x,hitPosition.y +0.3f,hitPosition.z -0.8f) , Quaternion.identity);
        AudioSource.PlayClipAtPoint(sfxIncorrect[Random.Range(0, sfxIncorrect.Length)], transform.position);

        yield return new WaitForSeconds(0.5f);

        yield return new WaitForSeconds(2.5f);
        GameObject tempPart = GameObject.FindWithTag("Particle");
        Destroy(tempPart);
    }

    /// <summary>
    /// Each loop redraws until its value differs from the earlier picks, so the three indices are
    /// always distinct. Random.Range(0, 26) yields 0–25, so both alphabet arrays need at least 26
    /// entries.
    /// </summary>
    public void RandomizeLetters()
    {
       randNum[0] = Random.Range(0, 26);
       while(true){
           randNum[1] = Random.Range(0, 26);
           if ((int)randNum[1] != (int)randNum[0]) break;
       }
        while (true)  {
            randNum[2] = Random.Range(0, 26);
            if ((int)randNum[2] != (int)randNum[1] && (int)randNum[2] != (int)randNum[0]) break;
        }
        // The integer overload of Random.Range excludes its upper bound, so the result is 0, 1 or
        // 2.
        randNum[3] = Random.Range(0, 3);

        // For example, if randNum is [4, 17, 9, 1], slot 3 selects randNum[1] = 17, and the answer
        // is aUpAlphabet[17].
        if (upperCase) correctLetter = aUpAlphabet[(int)randNum[(int)randNum[3]]];
        else correctLetter = aLowAlphabet[(int)randNum[(int)randNum[3]]];
       
    }
    /// <summary>
    /// The prefab itself is renamed before each Instantiate so that the spawned copy takes that
    /// letter's name. letterPosition needs four entries: three for the letters and one for the
    /// answer.
    /// </summary>
    public IEnumerator CreateLetters()
    {
        letterColor = Random.Range(0, 6);
        for (int i = 0; i < 3; i++)
        {
            if (upperCase)  prefabLetter.name = aUpAlphabet[(int)randNum[i]];
            else     prefabLetter.name = aLowAlphabet[(int)randNum[i]];
            Instantiate(prefabLetter,letterPosition[i].transform.position,Quaternion.AngleAxis(180,Vector3.up));
        }
        yield return new WaitForSeconds(0.3f);

        // The answer is shown in the opposite case, so the player has to match a lowercase letter
        // to an uppercase one or the reverse.
        if (upperCase) prefabCorrectLetter.name = aLowAlphabet[(int)randNum[(int)randNum[3]]];
        else  prefabCorrectLetter.name = aUpAlphabet[(int)randNum[(int)randNum[3]]];
        // Sets the static answerLetter flag on PlayRoomScript.
        PlayRoomScript.answerLetter = true;
        Instantiate(prefabCorrectLetter, letterPosition[3].transform.position, Quaternion.Euler(0,244,0));
        
    }

    public void DestroyLetters()
    {
        // Only one CorrectLetter object is removed, but every Letter object is removed.
        Destroy(GameObject.FindWithTag("CorrectLetter"));
        Object[] tempLetters = GameObject.FindGameObjectsWithTag("Letter");
        for (int i = 0; i < tempLetters.Length; i++) Destroy(tempLetters[i]);
    }
    /// <summary>
    /// Removes every letter, correct letter and box, respawns the box group at the origin, pushes
    /// the boxes upward, starts a new round and then speaks the answer.
    /// </summary>
    public IEnumerator Reload()
    {
        GameObject[] findLetters = GameObject.FindGameObjectsWithTag("Letter");
        foreach (GameObject findLetter in findLetters)             Destroy(findLetter);
       GameObject[] findCorrectLetters = GameObject.FindGameObjectsWithTag("CorrectLetter");
       foreach (GameObject findCorrectLetter in findCorrectLetters)        Destroy(findCorrectLetter);
       GameObject[] findBox = GameObject.FindGameObjectsWithTag("Box");
       foreach (GameObject tempBox in findBox)          Destroy(tempBox);
         Instantiate(rm1Boxes,Vector3.zero,Quaternion.identity);
       // Destroy only takes effect at the end of the frame, so this search can still return the
       // boxes that were just destroyed as well as the new ones.
       GameObject[] tempPop = GameObject.FindGameObjectsWithTag("Box");
       foreach (GameObject popBox in tempPop) popBox.rigidbody.AddForce( Vector3.up * Random.Range(400, 500),ForceMode.Acceleration);
       RandomizeLetters();
       StartCoroutine(CreateLetters());
         // The answer is spoken one frame after CreateLetters has started.
         yield return null;
        gmScript.StartCoroutine(gmScript.SayLetter((string)correctLetter,0));
       
       

    }

}
