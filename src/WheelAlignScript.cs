/*
 * Each frame moves and turns a wheel mesh to follow its WheelCollider. A downward ray over
 * suspension distance plus radius puts the wheel centre one radius above the hit point, or at full
 * suspension drop when nothing is hit.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class WheelAlignScript : MonoBehaviour
{
	public WheelCollider CorrespondingCollider;

	public GameObject SlipPrefab;

	public float RotationValue;

	public virtual void Update()
	{
		RaycastHit raycastHit;
		Vector3 origin = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		if (Physics.Raycast(origin, -CorrespondingCollider.transform.up, out raycastHit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius)) transform.position = raycastHit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius; else transform.position = origin - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance;
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);
		// Multiplying rpm by 6 turns revolutions per minute into degrees per second (360 / 60);
		// 100 rpm spins the wheel 600° a second.
		RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;
		WheelHit wheelHit;
		CorrespondingCollider.GetGroundHit(out wheelHit);
		// One SlipPrefab is spawned per frame for as long as sideways slip exceeds 1.5.
		if (!(Mathf.Abs(wheelHit.sidewaysSlip) <= 1.5f) && SlipPrefab) UnityEngine.Object.Instantiate(SlipPrefab, wheelHit.point, Quaternion.identity);
	}

	public virtual void Main()
	{
	}
}
