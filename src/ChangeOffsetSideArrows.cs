/*
 * Scrolls the material texture leftwards each frame, e.g. the offset is -4 after two seconds at
 * speed 2.
 */
using UnityEngine;

public class ChangeOffsetSideArrows : MonoBehaviour {

    private Renderer rend;

    private float scrollSpeed = 2f;

    void Start () {
        rend = GetComponent<Renderer>();
    }
	
	void Update () {
        float offset = Time.time * scrollSpeed;
        rend.material.mainTextureOffset = new Vector2(-offset, 0);
    }

}
