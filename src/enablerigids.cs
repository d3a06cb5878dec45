/*
 * Breaks apart the children of blastobj one second after Space is pressed, or after an object
 * tagged Frontwheel enters this trigger. Each child spawns an effect that is destroyed after one
 * second, gains a light Rigidbody, has its collider enabled and receives an explosion force.
 */
using UnityEngine;
using System.Collections;

public class enablerigids : MonoBehaviour {
	public Transform blastobj;
	public Transform blasteffect;
	void Start () {
	
	}
	void Update () {
			if(Input.GetKeyDown(KeyCode.Space)){
				StartCoroutine(waitforblast());
			}
	}
	IEnumerator waitforblast(){
		yield return new WaitForSeconds(1);
		// Looping over a Transform visits only its direct children.
		foreach(Transform t in blastobj){
				GameObject blast;
				blast=Instantiate(blasteffect.gameObject,t.position,t.rotation)as GameObject;
				Destroy(blast,1f);
				t.gameObject.AddComponent<Rigidbody>();
				t.gameObject.rigidbody.mass=.1f;
				t.gameObject.rigidbody.interpolation=RigidbodyInterpolation.Interpolate;
				t.gameObject.collider.enabled=true;
				
				t.gameObject.rigidbody.AddExplosionForce(50f,new Vector3(0,0,-1),1000,10000);
			}
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Frontwheel")
			StartCoroutine(waitforblast());
	}
}
