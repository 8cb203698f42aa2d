using UnityEngine;
/// <summary>
/// LetterController; attach to both CorrectLetter and Letter prefabs
/// used for lettering in both challenge and full test scenes
/// gathers texture resources based on file name which are then attached to the scenery when placed.
/// </summary>
public class LetterScript : MonoBehaviour {
	
	public virtual void Start () {
		bool changeX = false;
		// for initiating Rm2 and challenge scenes.
		if (gameObject.tag == "Letter" || gameObject.tag == "CorrectLetter") {
			gameObject.name = gameObject.name.Substring(0, 1);
			Debug.Log(gameObject.name);
			GetTexLetter(gameObject.name);
		}	
		if (gameObject.tag == "Rm2LetterBox") {
			GetTexLetter(transform.parent.gameObject.name.Substring(0, 1));
		}
		if(PlayRoomScript.answerLetter) {
			PlayRoomScript.answerLetter = false;
			changeX = true;
		}
		if (gameObject.tag == "Letter" && !PlayRoomScript.answerLetter && !changeX){
				gameObject.AddComponent("HingeJoint");
				hingeJoint.anchor = new Vector3(0, 5, 0);
				rigidbody.AddForce(Vector3.forward * Random.Range(1f,3), ForceMode.Impulse);
		}
	}
	/// <param name="letterName">
	/// A <see cref="System.String"/>
	/// </param>
	public virtual void GetTexLetter (string letterName) {
		switch (letterName) {
		case "A": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/A.mat"); break;
		case "B": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/B.mat"); break;
		case "C": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/C.mat"); break;
		case "D": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/D.mat"); break;
		case "E": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/E.mat"); break;
		case "F": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/F.mat"); break;
		case "G": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/G.mat"); break;
		case "H": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/H.mat"); break;
		case "I": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/I.mat"); break;
		case "J": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/J.mat"); break;
		case "K": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/K.mat"); break;
		case "L": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/L.mat"); break;
		case "M": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/M.mat"); break;
		case "N": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/N.mat"); break;
		case "O": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/O.mat"); break;
		case "P": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/P.mat"); break;
		case "Q": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/Q.mat"); break;
		case "R": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/R.mat"); break;
		case "S": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/S.mat"); break;
		case "T": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/T.mat"); break;
		case "U": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/U.mat"); break;
		case "V": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/V.mat"); break;
		case "W": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/W.mat"); break;
		case "X": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/X.mat"); break;
		case "Y": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/Y.mat"); break;
		case "Z": renderer.sharedMaterial = (Material)Resources.Load("Uppercase/Z.mat"); break;
		case "a": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/a.mat"); break;
		case "b": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/b.mat"); break;
		case "c": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/c.mat"); break;
		case "d": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/d.mat"); break;
		case "e": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/e.mat"); break;
		case "f": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/f.mat"); break;
		case "g": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/g.mat"); break;
		case "h": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/h.mat"); break;
		case "i": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/i.mat"); break;
		case "j": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/j.mat"); break;
		case "k": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/k.mat"); break;
		case "l": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/l.mat"); break;
		case "m": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/m.mat"); break;
		case "n": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/n.mat"); break;
		case "o": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/o.mat"); break;
		case "p": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/p.mat"); break;
		case "q": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/q.mat"); break;
		case "r": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/r.mat"); break;
		case "s": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/s.mat"); break;
		case "t": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/t.mat"); break;
		case "u": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/u.mat"); break;
		case "v": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/v.mat"); break;
		case "w": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/w.mat"); break;
		case "x": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/x.mat"); break;
		case "y": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/y.mat"); break;
		case "z": renderer.sharedMaterial = (Material)Resources.Load("Lowercase/z.mat"); break;
		default: print("case thingidin't work"); break;
		}
	}
}
