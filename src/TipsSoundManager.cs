/*
 * Keeps a persistent name-to-clip map of prompt sounds and plays one by name, unless sound is
 * switched off in the saved settings.
 */
using UnityEngine;
using System.Collections.Generic;

public class TipsSoundManager : MonoBehaviour {

	public AudioClip msgtips;	
	private Dictionary<string,AudioClip> soundMap = new Dictionary<string, AudioClip> ();

	void Awake () {	
		DontDestroyOnLoad (this);	
	}
	
	// Use this for initialization
	void Start () {
		soundMap .Add("msgtips",msgtips);
	}
	
	public void PlaySound(string sound){
		
		// Any nonzero openVoice means sound is off.
		if (Game.role.saveObj.openVoice != 0) {		
			return;			
		}

		if (soundMap.ContainsKey (sound)) {
			NGUITools.PlaySound (soundMap[sound]);
		}
	
	}

}
