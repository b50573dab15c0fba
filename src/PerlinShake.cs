using System.Collections;
using UnityEngine;
using Util;

/// <summary>
/// Shakes the main camera for duration seconds. Setting test in the inspector fires one shake on
/// the next frame.
/// </summary>
public class PerlinShake : MonoBehaviour
{
	public bool test;
    public float duration = 0.5f;
    public float speed = 1.0f;
    public float magnitude = 0.1f;
	Vector3 homePos;
	bool shaking;

 	public void PlayShake() {
		// Restarting stops any running shake first, so two coroutines never fight over the camera
		// position, and puts the camera back home so the next shake starts from there.
		StopAllCoroutines();
		if (shaking) Camera.main.transform.position = homePos;
		StartCoroutine("Shake");
	}

	void Update() {
		if (test) {
			test = false;
			PlayShake();
		}
	}

    IEnumerator Shake() {

        float elapsed = 0.0f;

        // The start position is captured per shake; a restarted shake has put the camera back
        // there first.
        Vector3 originalCamPos = Camera.main.transform.position;
        homePos = originalCamPos;
        shaking = true;

        float randomStart = Random.Range(-1000.0f, 1000.0f);

        while (elapsed < duration) {

            elapsed += Time.deltaTime;          

            float percentComplete = elapsed / duration;         
            // Full strength for the first half, then a linear fade to zero. At 75% done, damper is
            // 1 - 0.5 = 0.5.
            float damper = 1.0f - Mathf.Clamp(2.0f * percentComplete - 1.0f, 0.0f, 1.0f);

            // map noise to [-1, 1]
            float alpha = randomStart + speed * percentComplete;
            float x = Noise.GetNoise(alpha, 0.0f, 0.0f) * 2.0f - 1.0f;
            float y = Noise.GetNoise(0.0f, alpha, 0.0f) * 2.0f - 1.0f;
			
            x *= magnitude * damper;
            y *= magnitude * damper;

            // Only x keeps the captured position. y is the raw offset, so the camera shakes around
            // y = 0.
            Camera.main.transform.position = new Vector3(originalCamPos.x + x, y, originalCamPos.z);

            yield return null;
        }

        Camera.main.transform.position = originalCamPos;
        shaking = false;
    }

}
