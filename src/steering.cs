using UnityEngine;

/// <summary>
/// Draws a rotatable knob and exposes its angle in degrees through the static field.
/// </summary>
public class steering : MonoBehaviour {
	
	public Texture2D texture;		// Source Knob Image
	public Vector2 size = new Vector2 (128, 128); // Knob size
	private Vector2 pos = new Vector2 (0, 0);
	
	private Rect rect;				// Runtime rectangle
	private Vector2 pivot;			// Rotation pivot

	private bool rotating;			// Knob under mouse
	private float initialMouseAngle;// Mouse angle during mouse down


	private bool nowLerp;			// lerping to 0 status
	public static float angle=0;			// Knob angle
	


	void Start () {
		UpdateSettings ();
		}
	
	// Refresh knob rectancle (used if size or position changed from inspector on the editor)
	void UpdateSettings () {
		// The knob centre comes from the transform's local x and y, read as GUI pixels.
		pos =new Vector2( transform.localPosition.x,transform.localPosition.y);
				rect = new Rect (pos.x - size.x * 0.5f, pos.y - size.y * 0.5f, size.x, size.y);
		pivot = new Vector2 (rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
	}
	
	// Handle input and draw knob
	void OnGUI () {		
		// In the editor the rect is rebuilt every GUI call so inspector edits show at once.
		if (Application.isEditor) {
			UpdateSettings ();
		}
		
		// Get the mouse position (gui coordinate system)
		Vector2 mousePos = Input.mousePosition;
		// GUI coordinates have y growing downward, the opposite of Input.mousePosition.
		mousePos.y = Screen.height - mousePos.y;
		
		// On mouse down, If cursor is on the knob begin the rotation
		if (Input.GetMouseButtonDown (0) && rect.Contains (mousePos)) {
			Vector2 mouseMove = mousePos - pivot;
			// Subtracting the current angle stores the grab offset, so the knob does not jump to
			// the finger when the drag starts.
			initialMouseAngle = Mathf.Atan2 (mouseMove.y, mouseMove.x) - angle * Mathf.Deg2Rad;
			rotating = true;
		}
		
		// On mouse drag if the rotation bacame true rotatet the knob, updateting the angle
		else if (Input.GetMouseButton (0) && rotating) {
			Vector2 mouseMove = mousePos - pivot;
			// Atan2 gives -π..π, so the difference can pass ±180 degrees when the drag crosses the
			// left side of the pivot; DeltaAngle brings it back within ±180.
			angle = Mathf.DeltaAngle (0, (Mathf.Atan2 (mouseMove.y, mouseMove.x) - initialMouseAngle) * Mathf.Rad2Deg);
			print ("value of angle" + angle);
		}
		
		// On mouse up make the knob stop
		else if (Input.GetMouseButtonUp (0)) {
			
			// Release snaps the knob back to 0.1 degrees, not to exactly zero.
			angle=0.1f;
			
			// Disable knob motion
			rotating = false;
		}
		// Rotate the gui matrix and draw the loob texture
		Matrix4x4 backupMatrix = GUI.matrix;
		// Only the knob is rotated. The matrix is restored below so later GUI drawing is
		// unaffected.
		GUIUtility.RotateAroundPivot (angle, pivot);
		GUI.DrawTexture (rect, texture);
		GUI.matrix = backupMatrix;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
