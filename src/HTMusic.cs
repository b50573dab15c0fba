/*
 * Keeps one music player: the first instance becomes Instance and gathers its AudioSources, and
 * any later copy destroys itself in Awake.
 */
using UnityEngine;

public class HTMusic : MonoBehaviour {
    public static HTMusic Instance;
    public bool keepIt = false;
    public AudioSource[] audios;
    void Awake() {
        if(Instance != null) {
            Destroy(gameObject);
            return;
        } else {
            Instance = this;
            audios = Instance.GetComponents<AudioSource>();
			if(keepIt){
				DontDestroyOnLoad(transform.gameObject);
			}
        }
    }
    public void Pause(int index=0) {
        if(Instance != null) {
            audios[index].Pause();
        }
    }
    public void Stop(int index=0) {
        if(Instance != null) {
            audios[index].Stop();
        }
    }
    public void Play(int index=0) {
        // Returning while a track is already playing keeps it from restarting; index must be
        // within audios.
        if(audios[index].isPlaying) {
            return;
        }
        if(Instance != null) {
            audios[index].Play();
        }
    }
}
