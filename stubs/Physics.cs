// Stand-in for the Unity engine's maths and wheel physics. There is no physics engine: the host
// sets each WheelCollider's values and ground hit, Time.deltaTime, and the height of one level
// ground plane, which Physics.Raycast really intersects. System.Numerics carries the maths.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		internal System.Numerics.Vector3 numerics
		{
			get { return new System.Numerics.Vector3(x, y, z); }
		}

		internal static Vector3 From(System.Numerics.Vector3 v)
		{
			return new Vector3(v.X, v.Y, v.Z);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return From(a.numerics + b.numerics);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return From(a.numerics - b.numerics);
		}

		public static Vector3 operator -(Vector3 a)
		{
			return From(-a.numerics);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return From(a.numerics * d);
		}
	}

	public struct Quaternion
	{
		readonly System.Numerics.Quaternion q;

		Quaternion(System.Numerics.Quaternion q)
		{
			this.q = q;
		}

		public static Quaternion identity
		{
			get { return new Quaternion(System.Numerics.Quaternion.Identity); }
		}

		// Degrees, applied about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			const float radians = MathF.PI / 180;
			return new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians));
		}

		// a * b rotates by b first, then by a.
		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.q * b.q);
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			return Vector3.From(System.Numerics.Vector3.Transform(point.numerics, rotation.q));
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public struct WheelHit
	{
		public float sidewaysSlip;

		public Vector3 point;
	}

	public class WheelCollider : Component
	{
		public Vector3 center;

		public float radius;

		public float suspensionDistance;

		public float steerAngle;

		public float rpm;

		// host: the contact that GetGroundHit reports.
		public WheelHit groundHit;

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = groundHit;
			return true;
		}
	}

	public static class Physics
	{
		// host: the height of the one level ground plane.
		public static float groundHeight;

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			System.Numerics.Vector3 unit = System.Numerics.Vector3.Normalize(direction.numerics);
			float distance = (groundHeight - origin.y) / unit.Y;
			if (!(distance >= 0 && distance <= maxDistance)) return false;
			hitInfo.point = Vector3.From(origin.numerics + unit * distance);
			return true;
		}
	}

	public static class Time
	{
		// host: the seconds since the last frame.
		public static float deltaTime;
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}
	}
}
