using UnityEngine;

[System.Serializable]
public class BowlingBlocks : MonoBehaviour {

public bool blockHit = false;

	// Keeps track of stat how many blocks are hit on COllision
	public virtual void Start () {
		// Every block adds itself to the total when it starts.
		Room2Bowling.totalBlocks += 1;
	}

	public virtual void OnCollisionEnter () {
		// A block counts only once, and only after at least one ball has been rolled.
		if(blockHit == false && Room2Bowling.ballsRolled >0){
			Room2Bowling.blocksHit += 1;				// Block is hit add value to variable
			blockHit = true;
		}
	}
}
