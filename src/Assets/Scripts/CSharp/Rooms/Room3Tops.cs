/*
 * Spawns one top prefab into the room and lets the player click a fire hydrant to toggle its
 * particle spray. Start picks a random starting index and calls Reload. Reload clears objects
 * tagged Delete and Top plus the Spin Audio object, advances the index cyclically and instantiates
 * the next prefab. The Reset button calls Reload again, and Update ignores clicks while
 * GameMusic.displayInstructions is set.
 */
using System;
using UnityScript.Lang;
using UnityEngine;
[Serializable]
public class Room3Tops : MonoBehaviour
{
    public GameObject hydrant;
    public ParticleAnimator particleHydrant;
    public GameObject[] prefabTops;
    public AudioClip sfxHydrant;
    private bool topRoomReloaded;
    private int randTop;
    public virtual void Start()
    {
        bool isLiteVersion = true;
        UniversalScript.levelNumber = 3;
        // In lite mode only prefabs 0 to 2 are used; Range with int bounds excludes the upper
        // bound.
        if (UniversalScript.liteVersion == isLiteVersion)
            randTop = UnityEngine.Random.Range(0, 3);
        else
            randTop = UnityEngine.Random.Range(0, Extensions.get_length(prefabTops));
        // Reload advances the index before spawning, so the first top shown is randTop + 1
        // wrapped, not randTop itself.
        Reload();
    }
    public virtual void Update()
    {
        if (GameMusic.displayInstructions)
            return;
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit = default(RaycastHit);
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit) && hit.collider.tag == "FireHydrant")
            {
                AudioSource.PlayClipAtPoint(sfxHydrant, Camera.main.transform.position);
                // The impulse pushes whichever rigidbody owns the hit collider 200 units along +z.
                hit.collider.rigidbody.AddForce(new Vector3(0f, 0f, 200f), ForceMode.Impulse);
                // Emission state decides the texture: green while spraying, red when stopped.
                if (!particleHydrant.particleEmitter.emit)
                {
                    particleHydrant.particleEmitter.emit = true;
                    hydrant.renderer.material.mainTexture = (Texture)Resources.Load("FireHydrant/FireHydrantGreen");
                }
                else
                {
                    particleHydrant.particleEmitter.emit = false;
                    hydrant.renderer.material.mainTexture = (Texture)Resources.Load("FireHydrant/FireHydrantRed");
                }
            }
        }
    }
    public virtual void Reload()
    {
        bool isLiteVersion = true;
        GameObject[] deleteBlocks = GameObject.FindGameObjectsWithTag("Delete");
        for (int i = 0; i < deleteBlocks.Length; i++)
            UnityEngine.Object.Destroy(deleteBlocks[i]);
        GameObject[] topBlocks = GameObject.FindGameObjectsWithTag("Top");
        for (int i = 0; i < topBlocks.Length; i++)
            UnityEngine.Object.Destroy(topBlocks[i]);
        GameObject spinAudio = GameObject.Find("Spin Audio");
        UnityEngine.Object.Destroy(spinAudio);
        topRoomReloaded = true;
        if (UniversalScript.liteVersion == isLiteVersion)
            randTop = ((randTop + 1) % 3);
        else
            randTop = ((randTop + 1) % Extensions.get_length(prefabTops));
        UnityEngine.Object.Instantiate(prefabTops[randTop], new Vector3(-0.5f, 4f, -5f), Quaternion.Euler(0f, 180f, 0f));
    }
    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(0f, 0f, 60f, 60f), "Reset"))
            Reload();
    }
}
