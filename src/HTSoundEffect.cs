/*
 * Plays short sound effects by cycling through the AudioSources on its object, loading clips by
 * name from SFX under a Resources folder and caching them.
 */
using UnityEngine;
using System.Collections.Generic;
//Sound Manager
public class HTSoundEffect : MonoBehaviour {

    static HTSoundEffect soundEffect = null;
    public Dictionary<string, AudioClip> AudioList = new Dictionary<string, AudioClip>();
    public AudioSource[] audios;
    public int audio_index;
    public bool keepIt = false;
    void Awake() {

        audios = GetComponents<AudioSource>();
		if(keepIt){
			DontDestroyOnLoad(transform.gameObject);
		}
    }
	
    /// <summary>
    /// Finds the first HTSoundEffect in the scene on demand and reuses it until that object is
    /// destroyed.
    /// </summary>
    public static HTSoundEffect Instance() {
        if(!soundEffect) {
            soundEffect = FindObjectOfType(typeof(HTSoundEffect)) as HTSoundEffect;
        }
        return soundEffect;
    }
    public void PlayAttackEffect() {
        // Random.Range with ints excludes the upper bound, so the names run from a1 to a6.
        string eff = "a"+Random.Range(1,7);
        PlayEffect(eff,1f);
    }

	public void PlayEffect(string name,float vl=1){
	    if (name!=null) {
			// Increments before use, so the first effect plays on source 1; with three sources the
			// order is 1, 2, 0, 1.
			audio_index ++;
			if(audio_index>=audios.Length){
				audio_index = 0;
			}
			
            audios[audio_index].volume = vl; 
			audios[audio_index].PlayOneShot(getAudio(name));
    	}
        Debug.Log("Play effect "+name);
        Debug.Log("audio "+getAudio(name));
	}

    public AudioClip getAudio(string name) {
        if(name==null)
            return null;
        if(!AudioList.ContainsKey(name)) {
            AudioClip c = Resources.Load("SFX/"+name) as AudioClip;
            if(c == null) {
                Debug.Log("Null audio");
            }
            // A missing clip is cached as null, so later calls for that name skip the Resources
            // lookup.
            AudioList.Add(name,c);
        }
        return AudioList[name];
    }
}
