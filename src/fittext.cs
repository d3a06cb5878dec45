/*
 * Adds the parent's name to this object's name, except under NewLevelComplete, then fits the
 * GUITexture found by the result.
 */
using UnityEngine;

public class fittext : MonoBehaviour {
	GUITexture texture;
	void Start () {
		if(transform.parent!=null && transform.parent.name!="NewLevelComplete")
			name=name+"a_"+transform.parent.name;
		texture=GUIItils.FindAndFit(name);
	}
}
