/*
 * Plays menu click and background clips on this object's AudioSource, and skips any request made
 * while something is still playing.
 */
using UnityEngine;

public class Menusound : MonoBehaviour {

	/// <summary>
	/// Set in Start, so callers must not use it before this object has started.
	/// </summary>
	public static Menusound Mee;

	public AudioClip[] Clicklips;
	public AudioClip[] Menusounds;
	void Start () {

		Mee = this;
	
	}
	public void Playclip(int Numer){

		if(!audio.isPlaying){
			audio.Stop();
			audio.clip = Clicklips[Numer];
			audio.Play();
		}
		
	}
	
	public void Clicksound(){

		if(!audio.isPlaying){
			audio.clip = Clicklips[0];
			audio.Play();
			// The menu clip follows only if the click has finished within 0.4 s.
			Invoke ("menu",0.4f);
		}
	}

	public void Menus(){
		if(!audio.isPlaying){
			audio.clip = Menusounds[0];
			audio.PlayDelayed (1.75f);
			// The check in menu runs after 2 s, but the first clip started at 1.75 s, so it may
			// still be playing and block it.
			Invoke ("menu",2);
		}
	}

	void menu(){

		if(!audio.isPlaying){
			audio.clip = Menusounds[1];
			audio.Play();
		}

	
	}
	

}
