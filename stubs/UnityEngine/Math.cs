// Stand-in for the Unity engine's math types, left-handed and Y-up as in the engine; the
// arithmetic is handed to System.Numerics.
using Num = System.Numerics;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		internal Num.Vector3 num { get { return new Num.Vector3(x, y, z); } }
		internal static Vector3 From (Num.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return From(a.num + b.num); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return From(a.num - b.num); }
		public static Vector3 operator * (Vector3 a, float d) { return From(a.num * d); }

		// In degrees; 0 where a vector is zero.
		public static float Angle (Vector3 from, Vector3 to) {
			float length = from.num.Length() * to.num.Length();
			if(length == 0)
				return 0;
			return (float)(System.Math.Acos(System.Math.Clamp(Num.Vector3.Dot(from.num, to.num) / length, -1f, 1f)) * 180 / System.Math.PI);
		}

		public static Vector3 Cross (Vector3 a, Vector3 b) { return From(Num.Vector3.Cross(a.num, b.num)); }

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return From(Num.Vector3.Lerp(a.num, b.num, Mathf.Clamp01(t))); }

		public void Scale (Vector3 scale) { x *= scale.x; y *= scale.y; z *= scale.z; }

		public override string ToString () { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public override string ToString () { return string.Format("({0:F2}, {1:F2})", x, y); }
	}

	public struct Quaternion {
		internal Num.Quaternion num;

		public static Quaternion identity { get { return new Quaternion { num = Num.Quaternion.Identity }; } }

		// Turns about Z, then X, then Y.
		public static Quaternion Euler (float x, float y, float z) {
			const float toRadians = (float)System.Math.PI / 180;
			return new Quaternion { num = Num.Quaternion.CreateFromYawPitchRoll(y * toRadians, x * toRadians, z * toRadians) };
		}

		public static Quaternion Euler (Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

		// The turn that takes forward to the direction, keeping up above it.
		public static Quaternion LookRotation (Vector3 forward) {
			// A zero direction, or one straight up or down, gives NaN components here, where Unity
			// returns a usable rotation.
			Num.Vector3 z = Num.Vector3.Normalize(forward.num);
			Num.Vector3 x = Num.Vector3.Normalize(Num.Vector3.Cross(Vector3.up.num, z));
			Num.Vector3 y = Num.Vector3.Cross(z, x);
			Num.Matrix4x4 turn = new Num.Matrix4x4(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1);
			return new Quaternion { num = Num.Quaternion.CreateFromRotationMatrix(turn) };
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			return new Quaternion { num = Num.Quaternion.Slerp(a.num, b.num, Mathf.Clamp01(t)) };
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) { return new Quaternion { num = a.num * b.num }; }
		public static Vector3 operator * (Quaternion rotation, Vector3 point) { return Vector3.From(Num.Vector3.Transform(point.num, rotation.num)); }
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color Lerp (Color from, Color to, float t) {
			t = Mathf.Clamp01(t);
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}

		public override string ToString () { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	// Nothing is drawn, so the place is not kept.
	public struct Rect {
		public Rect (float x, float y, float width, float height) { }
	}

	public static class Mathf {
		public static float Cos (float f) { return (float)System.Math.Cos(f); }
		public static float Clamp01 (float value) { return System.Math.Clamp(value, 0f, 1f); }
	}

	public static class Random {
		static System.Random generator = new System.Random();

		// max excluded
		public static int Range (int min, int max) { return generator.Next(min, max); }

		// both ends included
		public static float Range (float min, float max) { return min + generator.Next(0x1000001) / (float)0x1000000 * (max - min); }
	}
}
