// Stand-in for the Unity engine's value types, maths and attributes: only the members called.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Equality is exact, field by field, unlike Unity's Vector3 ==, which treats vectors closer
	/// than about 1e-5 as equal.
	/// </summary>
	public record struct Vector3( float x, float y, float z )
	{
		public static Vector3 zero => new Vector3( 0, 0, 0 );
		public static Vector3 one => new Vector3( 1, 1, 1 );
		public float this[int i] => i == 0 ? x : i == 1 ? y : z;
		public float magnitude => MathF.Sqrt( x * x + y * y + z * z );

		public static Vector3 operator +( Vector3 a, Vector3 b ) { return new Vector3( a.x + b.x, a.y + b.y, a.z + b.z ); }
		public static Vector3 operator -( Vector3 a, Vector3 b ) { return new Vector3( a.x - b.x, a.y - b.y, a.z - b.z ); }
		public static Vector3 operator *( Vector3 a, float d ) { return new Vector3( a.x * d, a.y * d, a.z * d ); }

		public static Vector3 MoveTowards( Vector3 current, Vector3 target, float maxDistanceDelta )
		{
			Vector3 d = target - current;
			return d.magnitude <= maxDistanceDelta ? target : current + d * ( maxDistanceDelta / d.magnitude );
		}

		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public record struct Vector2( float x, float y );

	public record struct Rect( float x, float y, float width, float height )
	{
		public bool Contains( Vector2 point ) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public record struct Bounds( Vector3 center, Vector3 size )
	{
		public Vector3 min => center - size * 0.5f;
	}

	public record struct Color( float r, float g, float b, float a )
	{
		public static Color yellow => new Color( 1, 0.92f, 0.016f, 1 );
	}

	public static class Mathf
	{
		public static int FloorToInt( float f ) { return (int)MathF.Floor( f ); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range( int min, int max ) { return random.Next( min, max ); }
	}

	[AttributeUsage( AttributeTargets.Class )]
	public sealed class ExecuteInEditMode : Attribute { }

	[AttributeUsage( AttributeTargets.Class, AllowMultiple = true )]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored; Unity adds the required component.
		/// </summary>
		public RequireComponent( Type type ) { }
	}
}
