using UnityEngine;

/// <summary>
/// Scrolls this object's main texture sideways at a steady rate.
/// </summary>
public class textremoving : MonoBehaviour {

	 public Renderer rend;
	 public float scrollSpeed = 0.5f;  

	// Use this for initialization
	void Start () {
		rend = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {
		// The offset grows with total time, e.g. 0.5 per second.
		float offset = Time.time * scrollSpeed;
		rend.material.SetTextureOffset("_MainTex", new Vector2(offset, 0));
	}
}
