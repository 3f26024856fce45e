using UnityEngine;

// attach this script to the checkpoints trigger (disc), which has no animation but changing offsets

public class ChangeOffsetsCheckPoints : MonoBehaviour {

    public float scrollSpeed = 0.3f;

    private Renderer rend;

    void Start() 
    {
        rend = GetComponent<Renderer>();
    }

    void Update() 
    {
        // The offset grows without bound, scrolling left at scrollSpeed UV units per second.
        float offset = Time.time * scrollSpeed;
        rend.material.mainTextureOffset = new Vector2(-offset, 0);
    }

}
