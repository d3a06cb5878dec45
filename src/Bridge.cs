/*
 * Drops this object under physics when a rear wheel leaves it, spawns a short-lived blast, then
 * restores its starting pose.
 */
using UnityEngine;
using System.Collections;

public class Bridge : MonoBehaviour {
 private Vector3 startpos;
 Vector3 effectpos;
 private Quaternion startrot;
 public GameObject effect;
 public GameObject Blast;
	void Start () {
	  startpos = transform.position;
	  startrot = transform.rotation;
	  // Cached so each blast spawns at this spot even though the effect object is hidden.
	  effectpos = effect.transform.position;
	  effect.gameObject.SetActive(false);
	}
void OnCollisionExit (Collision col) {
	  if(col.gameObject.tag == "Rearwheel"){
	   StartCoroutine (waitforblast());
	   GameObject blast = Instantiate(Blast,effectpos,Quaternion.identity)as GameObject;
	   Destroy(blast,1.25f);
	  }
	}
 	IEnumerator waitforblast () {
	  yield return new WaitForSeconds (0.1f);
      	  rigidbody.useGravity = true;
      	  rigidbody.isKinematic = false;
      	  // With the next wait, the bridge falls for 6.3 seconds before resetting.
      	  yield return new WaitForSeconds (1.3f);
	  yield return new WaitForSeconds (5);
      	  transform.position = startpos;
      	  transform.rotation = startrot;
      	  // Frozen again until the next trigger.
      	  rigidbody.isKinematic = true;
      	  rigidbody.useGravity = false;
	}
}
