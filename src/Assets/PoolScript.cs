/*
 * Spins StackBox-tagged objects about the vertical axis while they stay inside this trigger.
 */
using UnityEngine;

[System.Serializable]
public class PoolScript : MonoBehaviour {

    public void OnTriggerStay(Collider col) {

        if (col.tag == "StackBox") col.gameObject.transform.Rotate(Vector3.up * Time.deltaTime * 110);

    }
	
}
