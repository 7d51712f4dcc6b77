// A stand-in for the Unity engine, which these machines lack: the transform. Positions and rotations
// are kept in world space; a parent only groups its children (activity, GetComponentsInChildren).
using System;
using System.Collections.Generic;
using Q = System.Numerics.Quaternion;
using V = System.Numerics.Vector3;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component
	{
		public Vector3 position, localScale = new Vector3(1f, 1f, 1f);
		Q rotation = Q.Identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		static V ToV (Vector3 v) { return new V(v.x, v.y, v.z); }
		static Vector3 Turn (Q q, float x, float y, float z) { V v = V.Transform(new V(x, y, z), q); return new Vector3(v.X, v.Y, v.Z); }
		static Q Euler (float x, float y, float z) { return Q.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad); }
		static float Degrees (double radians) { return (float)((radians * 180.0 / Math.PI + 360.0) % 360.0); }

		public Vector3 forward { get { return Turn(rotation, 0, 0, 1); } }

		public Vector3 up
		{
			get { return Turn(rotation, 0, 1, 0); }
			set
			{
				// The rotation that turns the world's up onto value, as Unity sets it.
				V to = ToV(value);
				if (to.LengthSquared() < 1e-12f)
				{
					rotation = Q.Identity;
					return;
				}
				to = V.Normalize(to);
				rotation = to.Y < -0.99999f ? Q.CreateFromAxisAngle(V.UnitX, MathF.PI)
					: Q.Normalize(new Q(V.Cross(V.UnitY, to), 1f + to.Y));
			}
		}

		/// <summary>Unity's order: z, then x, then y.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				Vector3 f = forward, u = up, r = Turn(rotation, 1, 0, 0);
				return new Vector3(Degrees(Math.Asin(Math.Clamp(-f.y, -1f, 1f))), Degrees(Math.Atan2(f.x, f.z)), Degrees(Math.Atan2(r.y, u.y)));
			}
			set { rotation = Euler(value.x, value.y, value.z); }
		}

		public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }

		public void Rotate (float x, float y, float z, Space relativeTo = Space.Self)
		{
			rotation = Q.Normalize(relativeTo == Space.Self ? rotation * Euler(x, y, z) : Euler(x, y, z) * rotation);
		}
	}
}
