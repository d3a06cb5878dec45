using UnityEngine;

public class fittext : MonoBehaviour {
	GUITexture aa;
	void Start () {
		if(transform.parent!=null && transform.parent.name!="NewLevelComplete")
			name=name+"a_"+transform.parent.name;
		aa=GUIItils.FindAndFit(name);
	}
}
