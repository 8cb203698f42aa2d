/*
 * Plays the startup sequence: after choosing which background shows, Start runs as a coroutine
 * that calls AddLetter 25 times with short pauses, spelling out a phrase one box at a time and
 * playing a pitched sound for each from one shared audio object. AddLetter spawns a box with a
 * random colour material and the letter's material, plus a bubble burst. Five seconds after the
 * last letter, the Menu scene loads.
 */
using UnityEngine;
using System.Collections;

public class StartupScene : MonoBehaviour {
	public GameObject[] background;
	public GameObject largeBox;
	public GameObject mediumBox;
	public GameObject smallBox;
	public Transform[] letterPos;
	public AudioClip sfxLetterSound;

	AudioSource sfxLetterCreate;
	GameObject playSound;
	public ParticleSystem bubbles;
	public virtual IEnumerator Start () {
		// In the lite version background[1] stays visible; otherwise background[0] does.
		if (UniversalScript.liteVersion == true)
			background[0].active = false;
		else
			background[1].active = false;
			
		// One AudioSource on a new object at the camera is reused for every letter; each Play
		// restarts the clip, so a new letter cuts off the previous sound.
		playSound = new GameObject("Audio Shot");
		playSound.transform.position = Camera.main.transform.position;
		sfxLetterCreate = playSound.AddComponent<AudioSource>();
		sfxLetterCreate.clip = sfxLetterSound;
		sfxLetterCreate.volume = 1;
		sfxLetterCreate.loop = false;
		sfxLetterCreate.Play();
		sfxLetterCreate.pitch = 0f;

		// Slots in letterPos are used from 1 to 25, so it needs at least 26 entries. Within a word
		// the pitch rises, e.g. 0.5 to 0.8, and longer waits separate words.
		AddLetter(1, largeBox, "Upper", "P");
		sfxLetterCreate.pitch = 0.5f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.1f);
		AddLetter(2, mediumBox, "Lower", "l");
		sfxLetterCreate.pitch = 0.6f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.1f);
		AddLetter(3, mediumBox, "Lower", "a");
		sfxLetterCreate.pitch = 0.7f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.1f);
		AddLetter(4, mediumBox, "Lower", "y");
		sfxLetterCreate.pitch = 0.8f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.4f);
		
		AddLetter(5, mediumBox, "Upper", "A");
		sfxLetterCreate.pitch = 0.5f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.1f);
		AddLetter(6, mediumBox, "Lower", "n");
		sfxLetterCreate.pitch = 0.6f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.1f);
		AddLetter(7, mediumBox, "Lower", "d");
		sfxLetterCreate.pitch = 0.7f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.4f);
		
		AddLetter(8, largeBox, "Upper", "L");
		sfxLetterCreate.pitch = 0.5f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.15f);
		AddLetter(9, mediumBox, "Lower", "e");
		sfxLetterCreate.pitch = 0.6f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.14f);
		AddLetter(10, mediumBox, "Lower", "a");
		sfxLetterCreate.pitch = 0.7f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.1f);
		AddLetter(11, mediumBox, "Lower", "r");
		sfxLetterCreate.pitch = 0.8f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.1f);
		AddLetter(12, mediumBox, "Lower", "n");
		sfxLetterCreate.pitch = 0.9f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.4f);
		
		// This word's letters all play at pitch 2.
		AddLetter(13, mediumBox, "Upper", "K");
		sfxLetterCreate.pitch = 2f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.15f);
		AddLetter(14, mediumBox, "Lower", "i");
		sfxLetterCreate.pitch = 2f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.18f);
		AddLetter(15, mediumBox, "Lower", "d");
		sfxLetterCreate.pitch = 2f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.19f);
		AddLetter(16, mediumBox, "Lower", "s");
		sfxLetterCreate.pitch = 2f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.3f);
		
		AddLetter(17, mediumBox, "Upper", "G");
		sfxLetterCreate.pitch = 1f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.1f);
		AddLetter(18, mediumBox, "Lower", "a");
		sfxLetterCreate.pitch = 1f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.1f);
		AddLetter(19, mediumBox, "Lower", "m");
		sfxLetterCreate.pitch = 1f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.1f);
		AddLetter(20, mediumBox, "Lower", "e");
		sfxLetterCreate.pitch = 1f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.1f);
		AddLetter(21, mediumBox, "Lower", "s");
		sfxLetterCreate.pitch = 1.0f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.18f);
		
		// "period" names a material, loaded from the Uppercase folder like any letter.
		AddLetter(22, smallBox, "Upper", "period");
		sfxLetterCreate.pitch = 1.0f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.05f);
		AddLetter(23, smallBox, "Lower", "c");
		sfxLetterCreate.pitch = 1.0f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.05f);
		AddLetter(24, smallBox, "Lower", "o");
		sfxLetterCreate.pitch = 1.0f;
		sfxLetterCreate.Play();
		yield return new WaitForSeconds(.05f);
		AddLetter(25, smallBox, "Lower", "m");
		sfxLetterCreate.pitch = 1.0f;
		sfxLetterCreate.Play();
		
		//After all of the letters are displayed, wait five secs and change scenes
		yield return new WaitForSeconds(5);
		// The scene is loaded by name and must be in the build.
		Application.LoadLevel("Menu");
	}
	
	/// <summary>
	/// position is a float used as an index and cast to int, so 3.0 selects letterPos[3].
	/// </summary>
	public virtual void AddLetter(float position, GameObject boxSize, string letterCase, string letter) {
		string randColor;
		// Random.Range with int arguments excludes 7, so 0–6 map to the seven colours and the last
		// else is only a default.
		int color = Random.Range(0, 7);
		if(color == 0)
			randColor = "blue box";
		else if(color == 1)
			randColor = "brown box";
		else if(color == 2)
			randColor = "green box";
		else if(color == 3)
			randColor = "lavender box";
		else if(color == 4)
			randColor = "purple box";
		else if(color == 5)
			randColor = "red box";
		else if(color == 6)
			randColor = "yellow box";
		else
			randColor = "blue box";
		
		// The box is turned 180 degrees about Y and tilted randomly up to 10 degrees either way
		// about Z.
		GameObject newBox = (GameObject)Instantiate(boxSize, letterPos[(int)position].position, Quaternion.Euler(0, 180, Random.Range(-10f, 10f)));
		// A bubble burst spawns at the same slot and is not kept.
		Instantiate(bubbles, letterPos[(int)position].position, Quaternion.identity);
		Material[] materialArray = null;
		materialArray = newBox.renderer.materials; // Copy the existing materials into the array.
		// Slot 0 takes the colour and slot 1 the letter, so the box prefab needs at least two
		// materials; e.g. "Upper" and "P" load "Uppercase/P".
		materialArray[0] = (Material)Resources.Load("BoxMaterial/" + randColor);
		materialArray[1] = (Material)Resources.Load(letterCase + "case/" + letter);
		// Editing the returned array alone does not change the renderer, so it is assigned back.
		newBox.renderer.materials = materialArray; // set the material of the newly created object
	}
}
