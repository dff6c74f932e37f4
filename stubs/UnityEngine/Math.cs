// Stand-in for the Unity engine: vectors, rotations, rectangles, rays and random numbers (see
// Object.cs).
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero {
			get { return new Vector3(0, 0, 0); }
		}

		internal float this[int axis] {
			// Any axis other than 0 or 1 gives z, whereas Unity's indexer throws for an index
			// outside 0 to 2.
			get { return axis == 0 ? x : axis == 1 ? y : z; }
		}

		internal float magnitude {
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Math.Clamp(t, 0, 1);
		}

		public override string ToString() {
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity {
			get { return new Quaternion(0, 0, 0, 1); }
		}

		static Quaternion AngleAxis(float degrees, float ax, float ay, float az) {
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		/// <summary>
		/// Turns z degrees about z, then x about x, then y about y, as Unity orders Euler angles.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z) {
			return AngleAxis(y, 0, 1, 0) * AngleAxis(x, 1, 0, 0) * AngleAxis(z, 0, 0, 1);
		}

		/// <summary>
		/// Points +z along forward with y up; a zero forward keeps the current rotation.
		/// </summary>
		internal static Quaternion LookRotation(Vector3 forward, Quaternion current) {
			float length = forward.magnitude;
			if (length == 0) return current;
			double pitch = -Math.Asin(forward.y / length) * 180 / Math.PI;
			double yaw = Math.Atan2(forward.x, forward.z) * 180 / Math.PI;
			return Euler((float)pitch, (float)yaw, 0);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Vector3 axis = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cross(axis, v) * 2;
			return v + t * q.w + Cross(axis, t);
		}

		static Vector3 Cross(Vector3 a, Vector3 b) {
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains(Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		/// <summary>
		/// Finds the nearest live collider box that the ray meets within the distance.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit();
			float nearest = distance;
			foreach (Collider collider in Engine.Colliders()) {
				float enter = Enter(ray, collider);
				if (enter <= nearest) {
					nearest = enter;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}

		static float Enter(Ray ray, Collider box) {
			// near starts at 0, so a ray that starts inside a box hits it at distance 0, whereas
			// Unity's Raycast does not report a collider that contains the ray's origin.
			float near = 0, far = float.PositiveInfinity;
			for (int axis = 0; axis < 3; axis++) {
				float from = ray.origin[axis], step = ray.direction[axis];
				float low = box.min[axis], high = box.max[axis];
				if (step == 0) {
					if (from < low || from > high) return float.PositiveInfinity;
					continue;
				}
				float a = (low - from) / step, b = (high - from) / step;
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			return near <= far ? near : float.PositiveInfinity;
		}
	}

	public static class Mathf {
		public const float Deg2Rad = (float)(Math.PI / 180);

		public static float Cos(float f) {
			return (float)Math.Cos(f);
		}
	}

	public static class Random {
		static System.Random generator = new System.Random();

		public static int seed {
			set { generator = new System.Random(value); }
		}

		/// <summary>
		/// An int from min up to, but not including, max.
		/// </summary>
		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}
	}
}
