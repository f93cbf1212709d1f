/*
 * Maps sound names to audio clips assigned in the Inspector and plays them on request. Start fills
 * the lookup table once, keying each clip by a string that matches its field name. PlaySound
 * therefore works only after Start has run; before that every lookup misses and nothing plays. The
 * voice setting in the player's saved data can silence all playback.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundManager : MonoBehaviour {
	/// <summary>
	/// Filled only by Start; its keys are the exact strings callers must pass to PlaySound, so
	/// renaming a key here changes which callers still get sound.
	/// </summary>
	private Dictionary<string, AudioClip> soundMap = new Dictionary<string, AudioClip>();
	
	public AudioClip start;
	public AudioClip no;
	public AudioClip deal;
	public AudioClip clock;
	public AudioClip wronggive;
	public AudioClip msgtips;
	public AudioClip nan2;
	public AudioClip nan3;
	public AudioClip nan4;
	public AudioClip nan5;
	public AudioClip nan6;
	public AudioClip nan7;
	public AudioClip nan8;
	public AudioClip nan9;
	public AudioClip nan10;
	public AudioClip nan11;
	public AudioClip nan12;
	public AudioClip nan13;
	public AudioClip nan14;
	public AudioClip nan15;
	public AudioClip nan16;
	
	public AudioClip nandui2;
	public AudioClip nandui3;
	public AudioClip nandui4;
	public AudioClip nandui5;
	public AudioClip nandui6;
	public AudioClip nandui7;
	public AudioClip nandui8;
	public AudioClip nandui9;
	public AudioClip nandui10;
	public AudioClip nandui11;
	public AudioClip nandui12;
	public AudioClip nandui13;
	public AudioClip nandui14;
	public AudioClip nanliandui;
	
	public AudioClip nv2;
	public AudioClip nv3;
	public AudioClip nv4;
	public AudioClip nv5;
	public AudioClip nv6;
	public AudioClip nv7;
	public AudioClip nv8;
	public AudioClip nv9;
	public AudioClip nv10;
	public AudioClip nv11;
	public AudioClip nv12;
	public AudioClip nv13;
	public AudioClip nv14;
	public AudioClip nv15;
	public AudioClip nv16;
	public AudioClip nvdui2;
	public AudioClip nvdui3;
	public AudioClip nvdui4;
	public AudioClip nvdui5;
	public AudioClip nvdui6;
	public AudioClip nvdui7;
	public AudioClip nvdui8;
	public AudioClip nvdui9;
	public AudioClip nvdui10;
	public AudioClip nvdui11;
	public AudioClip nvdui12;
	public AudioClip nvdui13;
	public AudioClip nvdui14;
	public AudioClip nvliandui;
	
	/// <summary>
	/// Dictionary.Add throws on a duplicate key, so each key string must stay unique. A clip field
	/// left empty in the Inspector is still added, with a null value, so ContainsKey finds it.
	/// </summary>
	void Start () {
		soundMap.Add("start", start);
		soundMap.Add("no", no);
		soundMap.Add("deal", deal);
		soundMap.Add("clock", clock);
		soundMap.Add("wronggive", wronggive);
		soundMap.Add("msgtips", msgtips);
		soundMap.Add("nan2", nan2);
		soundMap.Add("nan3", nan3);
		soundMap.Add("nan4", nan4);
		soundMap.Add("nan5", nan5);
		soundMap.Add("nan6", nan6);
		soundMap.Add("nan7", nan7);
		soundMap.Add("nan8", nan8);
		soundMap.Add("nan9", nan9);
		soundMap.Add("nan10", nan10);
		soundMap.Add("nan11", nan11);
		soundMap.Add("nan12", nan12);
		soundMap.Add("nan13", nan13);
		soundMap.Add("nan14", nan14);
		soundMap.Add("nan15", nan15);
		soundMap.Add("nan16", nan16);
		
		
		soundMap.Add("nandui2", nandui2);
		soundMap.Add("nandui3", nandui3);
		soundMap.Add("nandui4", nandui4);
		soundMap.Add("nandui5", nandui5);
		soundMap.Add("nandui6", nandui6);
		soundMap.Add("nandui7", nandui7);
		soundMap.Add("nandui8", nandui8);
		soundMap.Add("nandui9", nandui9);
		soundMap.Add("nandui10", nandui10);
		soundMap.Add("nandui11", nandui11);
		soundMap.Add("nandui12", nandui12);
		soundMap.Add("nandui13", nandui13);
		soundMap.Add("nandui14", nandui14);
		soundMap.Add("nanliandui", nanliandui);
		soundMap.Add("nv2", nv2);
		soundMap.Add("nv3", nv3);
		soundMap.Add("nv4", nv4);
		soundMap.Add("nv5", nv5);
		soundMap.Add("nv6", nv6);
		soundMap.Add("nv7", nv7);
		soundMap.Add("nv8", nv8);
		soundMap.Add("nv9", nv9);
		soundMap.Add("nv10", nv10);
		soundMap.Add("nv11", nv11);
		soundMap.Add("nv12", nv12);
		soundMap.Add("nv13", nv13);
		soundMap.Add("nv14", nv14);
		soundMap.Add("nv15", nv15);
		soundMap.Add("nv16", nv16);
		
		soundMap.Add("nvdui2", nvdui2);
		soundMap.Add("nvdui3", nvdui3);
		soundMap.Add("nvdui4", nvdui4);
		soundMap.Add("nvdui5", nvdui5);
		soundMap.Add("nvdui6", nvdui6);
		soundMap.Add("nvdui7", nvdui7);
		soundMap.Add("nvdui8", nvdui8);
		soundMap.Add("nvdui9", nvdui9);
		soundMap.Add("nvdui10", nvdui10);
		soundMap.Add("nvdui11", nvdui11);
		soundMap.Add("nvdui12", nvdui12);
		soundMap.Add("nvdui13", nvdui13);
		soundMap.Add("nvdui14", nvdui14);
		soundMap.Add("nvliandui", nvliandui);
	}
	
	/// <summary>
	/// Any nonzero openVoice turns sound off, so only 0 means voice is on. Names not in the table
	/// are ignored rather than throwing.
	/// </summary>
	public void PlaySound(string sound){
		if (Game.role.saveObj.openVoice != 0) {
			return;
		}
		if(soundMap.ContainsKey(sound)){
			NGUITools.PlaySound(soundMap[sound]);
		}
	}
}
