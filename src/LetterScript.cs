/*
 * Gives letter objects their letter material and, for plain swinging letters, a hinge and a push.
 * Start reads the letter from the first character of the object's own name, or of the parent's
 * name for letter boxes, and passes it to GetTexLetter. GetTexLetter loads the matching material
 * from the Uppercase or Lowercase resource folder. Start also consumes the shared
 * PlayRoomScript.answerLetter flag, so the first letter to start after the flag is raised becomes
 * the answer letter and gets no hinge or push.
 */
using UnityEngine;
/// <summary>
/// LetterController; attach to both CorrectLetter and Letter prefabs
/// used for lettering in both challenge and full test scenes
/// gathers texture resources based on file name which are then attached to the scenery when placed.
/// </summary>
public class LetterScript : MonoBehaviour {
	
	/// <summary>
	/// The order matters here: the answer-letter flag must be read and cleared before the hinge
	/// decision at the end.
	/// </summary>
	public virtual void Start () {
		bool isAnswerLetter = false;
		// for initiating Rm2 and challenge scenes.
		if (gameObject.tag == "Letter" || gameObject.tag == "CorrectLetter") {
			// Cuts the name to its first character, so an instance named "B(Clone)" becomes "B".
			// That character is both the log output and the material key, and an empty name would
			// make Substring throw.
			gameObject.name = gameObject.name.Substring(0, 1);
			Debug.Log(gameObject.name);
			GetTexLetter(gameObject.name);
		}	
		if (gameObject.tag == "Rm2LetterBox") {
			// Letter boxes take their letter from the parent's name rather than their own, again
			// using only its first character.
			GetTexLetter(transform.parent.gameObject.name.Substring(0, 1));
		}
		// Reading and clearing the static flag together hands it to one letter only: that letter
		// is marked as the answer, and any letter starting later sees the flag already false.
		if(PlayRoomScript.answerLetter) {
			PlayRoomScript.answerLetter = false;
			isAnswerLetter = true;
		}
		// Only plain Letter objects that are not the answer letter get physics; CorrectLetter and
		// Rm2LetterBox objects are left still.
		if (gameObject.tag == "Letter" && !PlayRoomScript.answerLetter && !isAnswerLetter){
				gameObject.AddComponent("HingeJoint");
				// The anchor is in the object's local space, five units up, so the letter hangs
				// and swings from a point above itself.
				hingeJoint.anchor = new Vector3(0, 5, 0);
				// A forward impulse between 1 and 3 starts each hanging letter swinging with its
				// own random strength.
				rigidbody.AddForce(Vector3.forward * Random.Range(1f,3), ForceMode.Impulse);
		}
	}
	/// <param name="letterName">
	/// A <see cref="System.String"/>
	/// </param>
	public virtual void GetTexLetter (string letterName) {
		// Matching is exact and case-sensitive: "A" loads Uppercase/A and "a" loads Lowercase/a.
		// The loaded asset itself goes onto the renderer as its shared material, and a missing
		// asset yields null.
		switch (letterName) {
		case "A": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/A"); break;
		case "B": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/B"); break;
		case "C": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/C"); break;
		case "D": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/D"); break;
		case "E": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/E"); break;
		case "F": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/F"); break;
		case "G": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/G"); break;
		case "H": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/H"); break;
		case "I": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/I"); break;
		case "J": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/J"); break;
		case "K": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/K"); break;
		case "L": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/L"); break;
		case "M": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/M"); break;
		case "N": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/N"); break;
		case "O": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/O"); break;
		case "P": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/P"); break;
		case "Q": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/Q"); break;
		case "R": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/R"); break;
		case "S": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/S"); break;
		case "T": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/T"); break;
		case "U": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/U"); break;
		case "V": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/V"); break;
		case "W": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/W"); break;
		case "X": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/X"); break;
		case "Y": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/Y"); break;
		case "Z": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/Z"); break;
		case "a": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/a"); break;
		case "b": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/b"); break;
		case "c": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/c"); break;
		case "d": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/d"); break;
		case "e": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/e"); break;
		case "f": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/f"); break;
		case "g": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/g"); break;
		case "h": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/h"); break;
		case "i": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/i"); break;
		case "j": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/j"); break;
		case "k": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/k"); break;
		case "l": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/l"); break;
		case "m": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/m"); break;
		case "n": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/n"); break;
		case "o": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/o"); break;
		case "p": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/p"); break;
		case "q": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/q"); break;
		case "r": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/r"); break;
		case "s": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/s"); break;
		case "t": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/t"); break;
		case "u": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/u"); break;
		case "v": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/v"); break;
		case "w": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/w"); break;
		case "x": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/x"); break;
		case "y": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/y"); break;
		case "z": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/z"); break;
		// Any other string, such as a digit or more than one character, only prints a message and
		// leaves the current material in place.
		default: print("case thingidin't work"); break;
		}
	}
}
