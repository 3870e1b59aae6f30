/*
 * Each frame moves the material's main texture offset up by 0.01 on y and sets x to 0, so the
 * scrolling speed follows the frame rate.
 */
using UnityEngine;

public class TilingOffsetManageParkScript : MonoBehaviour {
	public float offset_val;

	void Start () {
	}
	
	void Update () {
		float offset_y = GetComponent<Renderer>().material.mainTextureOffset.y;
		offset_y += 0.01f;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0,offset_y);
	}
}
