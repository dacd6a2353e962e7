/*
 * Each frame moves a wheel mesh to match its WheelCollider and spins it. A ray cast down from the
 * collider's center, reaching suspension distance plus radius, places the wheel one radius above
 * the hit point; with no hit, the wheel hangs at full suspension distance.
 */
using System;
using UnityEngine;

[Serializable]
public class WheelAlignment_Script : MonoBehaviour
{
	public WheelCollider CorrespondingCollider;

	private float RotationValue;

	public virtual void Update()
	{
		RaycastHit raycastHit;
		Vector3 wheelCenter = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		if (Physics.Raycast(wheelCenter, -CorrespondingCollider.transform.up, out raycastHit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius))
		{
			transform.position = raycastHit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
		}
		else
		{
			transform.position = wheelCenter - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance;
		}
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0f);
		// rpm times 6 gives degrees per second, since one turn is 360 degrees per 60 seconds.
		RotationValue += CorrespondingCollider.rpm * 6f * Time.deltaTime;
		WheelHit wheelHit;
		CorrespondingCollider.GetGroundHit(out wheelHit);
	}
}
