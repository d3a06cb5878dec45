/*
 * Moves another object along one axis when a bike wheel enters this trigger.
 */
using UnityEngine;

public class Moveto : MonoBehaviour {

	public GameObject Moveobj;
	public string Moveaxis;
	public float Timetofinish;
	public float Movevalue;

	void Start () {
	
	}
	
	void OnTriggerEnter(Collider col){

		if(col.gameObject.tag == "Frontwheel" || col.gameObject.tag == "Rearwheel")
		{
			// Moveaxis must be an iTween axis key such as "x". The move eases in exponentially
			// over Timetofinish.
			iTween.MoveTo(Moveobj,iTween.Hash(Moveaxis,Movevalue,"time",Timetofinish,"easeType",iTween.EaseType.easeInExpo ));
		}
	}
	
}
