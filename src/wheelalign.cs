/*
 * Places a wheel mesh at its WheelCollider's ground contact each frame by raycasting down
 * suspensionDistance plus radius, and drops it to full extension on a miss. It then rotates the
 * wheel by the accumulated spin and the steer angle.
 */
using UnityEngine;

public class wheelalign : MonoBehaviour {

	private float rotationvalue = 0f;
	public WheelCollider corresponding;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		RaycastHit hit;
		Vector3 ColliderCenterPoint = corresponding.transform.TransformPoint (corresponding.center);
		if (Physics.Raycast (ColliderCenterPoint, -corresponding.transform.up, out hit, corresponding.suspensionDistance + corresponding.radius)) {
			transform.position = hit.point + (corresponding.transform.up * corresponding.radius);
		} else {
			transform.position = ColliderCenterPoint - (corresponding.transform.up * corresponding.suspensionDistance);
		}
		
	
		
			// rpm times 6 gives degrees per second, because 360° / 60 s = 6. At 100 rpm and 0.02
			// s, this adds 12°.
			rotationvalue += corresponding.rpm * 6 * Time.deltaTime;
			transform.rotation = corresponding.transform.rotation * Quaternion.Euler (rotationvalue, corresponding.steerAngle, 0);
	}
	
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject) {
						col.transform.parent = transform;
		}
	}
}
