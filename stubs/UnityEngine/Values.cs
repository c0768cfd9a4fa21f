// Stand-in for the Unity engine: vectors, colours, curves, maths and random numbers.
using System.Globalization;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y){
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// This stub has no == operator, unlike Unity, whose Vector3 == treats nearly equal vectors as
	/// equal; Assert.Equal on these vectors compares the floats exactly.
	/// </summary>
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b){
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b){
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d){
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 LerpUnclamped(Vector3 a, Vector3 b, float t){
			return a + (b - a) * t;
		}

		public override string ToString(){
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion {
		/// <summary>
		/// Gives an all-zero value here, since the stub has no fields, unlike Unity, whose identity
		/// has w equal to 1.
		/// </summary>
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Color32 c){
			return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public static class Mathf {
		public static float Clamp(float value, float min, float max){
			return value < min ? min : value > max ? max : value;
		}

		public static float Lerp(float a, float b, float t){
			return a + (b - a) * Clamp(t, 0f, 1f);
		}

		public static int RoundToInt(float f){
			return (int)System.Math.Round(f);
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static void InitState(int seed){
			random = new System.Random(seed);
		}

		/// <summary>
		/// Leaves out the maximum.
		/// </summary>
		public static int Range(int min, int max){
			return random.Next(min, max);
		}

		/// <summary>
		/// Includes the maximum.
		/// </summary>
		public static float Range(float min, float max){
			return min + (max - min) * random.Next(int.MaxValue) / (float)(int.MaxValue - 1);
		}
	}

	/// <summary>
	/// Holds valueStart up to timeStart and valueEnd from timeEnd; between them it goes linearly or,
	/// for EaseInOut, by 3s² - 2s³.
	/// </summary>
	public class AnimationCurve {
		readonly float timeStart, valueStart, timeEnd, valueEnd;
		readonly bool ease;

		AnimationCurve(float timeStart, float valueStart, float timeEnd, float valueEnd, bool ease){
			this.timeStart = timeStart;
			this.valueStart = valueStart;
			this.timeEnd = timeEnd;
			this.valueEnd = valueEnd;
			this.ease = ease;
		}

		public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd){
			return new AnimationCurve(timeStart, valueStart, timeEnd, valueEnd, true);
		}

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd){
			return new AnimationCurve(timeStart, valueStart, timeEnd, valueEnd, false);
		}

		public float Evaluate(float time){
			float s = Mathf.Clamp((time - timeStart) / (timeEnd - timeStart), 0f, 1f);
			if(ease){
				s = s * s * (3f - 2f * s);
			}
			return valueStart + (valueEnd - valueStart) * s;
		}
	}
}
