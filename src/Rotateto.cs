/*
 * Rotates a given object to a set angle when the front wheel touches this object.
 */
using UnityEngine;

public class Rotateto : MonoBehaviour {
	
	public GameObject Objecttorotate;
	public float Rotatevalue;
	public string Rotateaxis;
	public bool Iscollision;
	public float Timetofall = 0.5f;
	public string Easetyping = "easeInOutQuad";
	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// The trigger path always reacts to the front wheel, while the collision path also needs
	/// Iscollision.
	/// </summary>
	void OnTriggerEnter(Collider col)	{
		
		if(col.gameObject.tag == "Frontwheel")
		{
			
			iTween.RotateTo(Objecttorotate.gameObject, iTween.Hash(Rotateaxis, Rotatevalue,"time", Timetofall,"easeType", Easetyping));
		}
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(Iscollision && col.gameObject.tag == "Frontwheel")
		{
			print  ("Istriggered");
			iTween.RotateTo(Objecttorotate.gameObject, iTween.Hash(Rotateaxis, Rotatevalue,"time", Timetofall,"easeType", Easetyping));
		}
	}
}
