/*
 * Scrolls the material's texture sideways; the offset grows by speed each second (0.5 with the
 * default).
 */
using UnityEngine;

public class ScrollingBackground : MonoBehaviour {
	public float speed = 0.5f;

	// Use this for initialization
	void Start () 
	{
	
	}

	void FixedUpdate()
	{
				renderer.material.mainTextureOffset = new Vector2 (Time.time * speed, 0);
	}
}
