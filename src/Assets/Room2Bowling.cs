/*
 * Runs a bowling round in which a wall prefab and a set of balls are spawned in front of the
 * player. Clicking a ball rolls it down the lane, and clicking a letter box knocks it forward.
 * Reload resets the public static counters and rebuilds the lane. Update reads those counters to
 * decide the outcome (strike, spare, every block down, or time over). OnGUI then shows a matching
 * button that calls Reload again. Of the counters, only ballsRolled is incremented in this code.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Room2Bowling : MonoBehaviour {

    private bool allBlocksDown = false;
    public GameObject ballsPosition;
    public static int blocksHit;
    private bool canClick = true;
    public int currentWall;
    public ParticleSystem particleBoxLetter;
    public static int pinsHit;
    public ParticleSystem partExplosionBig;
    public GameObject prefBalls;
    public GameObject[] prefWall;
    public static int totalBlocks;
    public static int ballsRolled;
    public AudioClip sfxRollBall;
    public AudioClip sfxTouchBox;
    public GameObject wallPosition;

    private bool levelComplete = false;
    private Vector3 hitPosition;
    private float timeLevelLoaded;
    private float timeSinceHit;
    private bool timeOver = false;
    private bool spare = false;
    private bool strike = false;
    // Initialization
    public void Start()
    {
        // In the lite version only the first three wall prefabs are used. Reload advances
        // currentWall before spawning, so the first wall shown is the one after the one picked
        // here.
        bool  LITE = true;
        UniversalScript.levelNumber = 2;

        if (UniversalScript.liteVersion == LITE) currentWall = Random.Range(0, 3);
        else currentWall = Random.Range(0, prefWall.Length);
        StartCoroutine(Reload());
        
    }

    // Function called every frame
    public void Update()
    {
        if (GameMusic.displayInstructions)  return;

        // Create a ray and cast it against the scene
        if (Time.time - timeSinceHit > 0.1f)
        if (canClick)
            if (Input.GetMouseButton(0))
            {
                RaycastHit hit = new RaycastHit();
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit) && hit.transform.tag == "BoxLetter" && hit.collider.rigidbody)
                {
                    hitPosition = hit.transform.position;
                    hit.collider.rigidbody.AddForce(new Vector3(0, Random.Range(5, 20), 90), ForceMode.Impulse);
                    // The sound plays at the camera at 0.4 volume so it is heard at the same level
                    // wherever the box is.
                    AudioSource.PlayClipAtPoint(sfxTouchBox, Camera.main.transform.position,0.4f);
                    StartCoroutine(BoxLetterHit());
                    timeSinceHit = Time.time;
                }
                if (Physics.Raycast(ray, out hit) && hit.transform.tag == "BowlingBall")
                {
                    // A ball can be rolled only while its forward speed is 10 or less. Once it is
                    // set to 17 it cannot be re-rolled or counted again until it slows down.
                    if (hit.rigidbody.velocity.z <= 10)
                       {
                        
                        hit.collider.rigidbody.velocity =  new Vector3(Random.Range(-1.0f,1f),0,17);
                        AudioSource.PlayClipAtPoint(sfxRollBall,transform.position);
                        ballsRolled++;
                        timeSinceHit = Time.time;
                       } 
                   
                }
            }
        // The checks run only until levelComplete is set, in this order: a strike on the first
        // ball, a spare on the second, then after the first second either all blocks or 10 pins
        // down. If none of these hold, the round ends as time over once 15 s have passed since
        // loading.
        if (!levelComplete)
            if (ballsRolled == 1 && pinsHit == 10 && !strike)
            {
                levelComplete = true;
                strike = true;
                StartCoroutine(Strike());
            }
            else if (ballsRolled == 2 && pinsHit == 10 && !spare)
            {
                    levelComplete = true;
                    spare = true;
                    
            }
                else 
            if (Time.time - timeLevelLoaded> 1)
                if (blocksHit >= totalBlocks || pinsHit >= 10 )
            {
                levelComplete = true;
                allBlocksDown = true;
                // One large explosion is spawned at a fixed point down the lane.
                Instantiate(partExplosionBig, new Vector3(-0.7f, 4, -12), Quaternion.identity);
            }
            else if (Time.time - timeLevelLoaded > 15)
            {
                levelComplete = true;
                timeOver = true;
            }
    
        
    }

    /// <summary>
    /// Plays three explosions at fixed points, 0.8 s and then 1.1 s apart.
    /// </summary>
    public IEnumerator Strike()
    {
        Instantiate(partExplosionBig, new Vector3(-3, 5.3f, -2.1f), Quaternion.identity);
        yield return new WaitForSeconds(0.8f);
        Instantiate(partExplosionBig, new Vector3(2.1f, 5.3f, -2.1f), Quaternion.identity);
        yield return new WaitForSeconds(1.1f);
        Instantiate(partExplosionBig, new Vector3(-0.7f, 4, -12), Quaternion.identity);
    }
    /// <summary>
    /// Seven seconds later one "Particle"-tagged object is destroyed, and it may not be the one
    /// this call created.
    /// </summary>
    public IEnumerator BoxLetterHit()
    {
        Instantiate(particleBoxLetter, hitPosition, Quaternion.identity);
        yield return new WaitForSeconds(7);
        GameObject prefPart = GameObject.FindWithTag("Particle"); 
        Destroy(prefPart);
    }

    /// <summary>
    /// Clicking is blocked for 0.5 s while every outcome flag and static counter is zeroed and the
    /// previous wall and particles are removed.
    /// </summary>
    public IEnumerator Reload()
    {
        canClick = false;
        timeSinceHit = Time.time;
         timeLevelLoaded = Time.time;
         timeOver = false;
         spare = false;
         strike = false;
         allBlocksDown = false;
         levelComplete = false;
         pinsHit = 0;
         ballsRolled = 0;
         blocksHit = 0;
         totalBlocks = 0;
        GameObject[] tempWall = GameObject.FindGameObjectsWithTag("PrefWall");
        foreach (GameObject wall in tempWall) Destroy(wall);
        GameObject[] removeParts = GameObject.FindGameObjectsWithTag("Particle");
        foreach (GameObject removepart in removeParts) Destroy(removepart);
        // Wall selection cycles through the prefabs. In the lite version, currentWall 2 becomes (2
        // + 1) % 3 = 0.
        if (UniversalScript.liteVersion == true ) currentWall = (currentWall + 1) % 3;
        else currentWall = (currentWall + 1) % prefWall.Length;
        Instantiate(prefWall[currentWall], wallPosition.transform.position, Quaternion.identity);
        Instantiate(prefBalls, ballsPosition.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.5f);
        canClick = true;
    }
   
    /// <summary>
    /// The top-left Reset button is always available. When the round is over, only one result
    /// button is drawn, chosen in this order: spare, strike, time over, all blocks down.
    /// </summary>
    public void OnGUI()
    {
        if (GUI.Button(new Rect(0, 0, 60, 60), "Reset"))   StartCoroutine(Reload());
        if (levelComplete){
            if (spare)
            {
                if (GUI.Button(new Rect(Screen.width * 0.5f - 80, Screen.height - 100, 160, 100), "SPARE!!")) StartCoroutine(Reload());
            }
            else
                if (strike)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.5f - 80, Screen.height - 100, 160, 100), "STRIKE!!")) StartCoroutine(Reload());
                }
                else
                if (timeOver)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.5f - 50, Screen.height - 100, 100, 100), "Times Up\n RESET")) StartCoroutine(Reload());
                }
                else
                    if (allBlocksDown)
                    {
                        if (GUI.Button(new Rect(Screen.width * 0.5f - 50, Screen.height - 100, 100, 100), "Excellent!\n RESET")) StartCoroutine(Reload());
                    }

        }
        
    }
}
