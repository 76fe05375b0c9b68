/*
 * Draws a texture that touch drags rotate, publishing its rotation in the static angle. Update
 * sets static accelerate, brake and reverse flags from touches that raycast onto colliders named
 * "Drive", "brake" and "Gear". A touch that begins inside the guiTexture's screen rect starts
 * rotation, moves update the angle, and an ended touch sets it to 0.1. Update clears all three
 * flags whenever there are no touches.
 */
using UnityEngine;

public class multi : MonoBehaviour {

	public Texture2D texture;
	public static float angle;
	private Rect rect;
	private Vector2 pivot;
	public Vector2 guiMouse;
	private bool rotating;
	private float initialMouseAngle;
	private bool istouch;
	public static float tiltvalue=0;

	public static bool isacc, isbrak, isrev;
	public Vector2 size = new Vector2(128, 128);
	private Vector2 pos = new Vector2 (0f, 0f);

	void Start () {
		UpdateSettings();
	}
	
	void UpdateSettings() 
	{
		pos = new Vector2(transform.localPosition.x, transform.localPosition.y);
		// The rect is centred on the transform's local x and y, used as GUI pixels. For example,
		// pos (200,300) with size 128 gives rect (136,236,128,128) and pivot (200,300).
		rect = new Rect(pos.x - size.x * 0.5f, pos.y - size.y * 0.5f, size.x, size.y);
		pivot = new Vector2(rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
	}
	void OnGUI() 
	{
		// In the editor, the rect is recomputed every GUI call, so moving the transform shows
		// immediately.
		if (Application.isEditor) {
			UpdateSettings();    
		}
		foreach (Touch touch in Input.touches) 
		{


			if (touch.phase == TouchPhase.Began) 
			{
				if(guiTexture.GetScreenRect().Contains(touch.position)) 
				{
					Vector2 mouseGuiPosition = touch.position;
					// Touch y counts up from the bottom while GUI y counts down, so it is flipped
					// before being compared with pivot.
					mouseGuiPosition.y = Screen.height - mouseGuiPosition.y;
					Vector2 initialMouseVector = mouseGuiPosition - pivot;
					// Subtracting the current angle keeps the texture from jumping when a drag
					// starts while it is already turned.
					initialMouseAngle = Mathf.Atan2(initialMouseVector.y, initialMouseVector.x) - angle * Mathf.Deg2Rad;
					rotating = true;
				}
			} 
			else if (touch.phase == TouchPhase.Moved && rotating) 
			{
				guiMouse = new Vector2(touch.position.x, Screen.height - touch.position.y);
				Vector2 mouseVector = guiMouse - pivot;
				// DeltaAngle wraps the result into the range -180 to 180 degrees.
				angle = Mathf.DeltaAngle(0, (Mathf.Atan2(mouseVector.y, mouseVector.x) - initialMouseAngle) * Mathf.Rad2Deg);
				print("value of angle"+angle);
			}
			else if(touch.phase == TouchPhase.Ended)
			{
				angle = 0.1f;
				rotating = false;
			}
		}
			
			
		// The matrix is restored so the rotation applies only to this texture.
		Matrix4x4 backupMatrix = GUI.matrix;
		
		GUIUtility.RotateAroundPivot(angle, pivot);
		GUI.DrawTexture(rect, texture);
		
		GUI.matrix = backupMatrix;
		
	}
	void Update()
	{
		if (Input.touches.Length<=0)
		{
			isacc = false;
			isbrak = false;
			isrev = false;
		}
		else
		{
			for (int i=0;i<Input.touchCount;i++)
			{
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				if(Physics.Raycast(ray,out hit))
				{
					// Accelerate is set by a touch that hits the collider named "Drive".
					if (hit.collider.name=="Drive")
					{

						if (Input.GetTouch(i).phase == TouchPhase.Began)
						{
							isacc = true;
						}
					}
				}
				if (hit.collider != null && hit.collider.name=="brake")
				{
					
					if (Input.GetTouch(i).phase == TouchPhase.Began)
						isbrak=true;
				}
				if(hit.collider != null && hit.collider.name=="Gear")
				{
					
					isrev = true;
				}
			}
		}
	}
	
}
