/*
 * Plays game sound effects from a clip array on one AudioSource, exposed through a static
 * instance.
 */
using UnityEngine;

public class Soundmanager : MonoBehaviour {
	
	public static Soundmanager Mee;
	
	public Sprite Mutetex;
	public Sprite Unmutetex;
	public AudioClip[] Clips;
	/// <summary>
	/// Set in Awake so other scripts can use Mee from their Start.
	/// </summary>
	void Awake () {
		
		Mee = this;


	}

	void Start(){
		if(SmoothFollowCs.Isintro){
			Mee.Introbikesound();
		}
	}

	public void Playclip(int Number){
		// Stopping first means a new request always replaces the current clip. Number must be a
		// valid index in Clips.
		audio.Stop();
		if(!audio.isPlaying)
		{
			audio.clip = Clips[Number];
			audio.Play();
		}
		
	}

	public void Introbikesound(){
		audio.Stop();
		if(!audio.isPlaying)
		{
			// Needs at least ten clips in Clips. The intro clip starts after 1.5 s.
			audio.clip = Clips[9];
			audio.PlayDelayed (1.5f);
		}
	}
}
