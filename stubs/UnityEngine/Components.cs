// Stand-in for the Unity engine's built-in components (colliders, rigidbody, renderers, animation,
// audio, UI text): no physics, rendering or sound; what a player would see or hear prints a line.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Behaviour { }

	public class CapsuleCollider : Collider { }

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public class Renderer : Behaviour
	{
		/// <summary>
		/// Bounds here are the transform's position and scale, unlike Unity, where they enclose the
		/// rendered mesh or sprite.
		/// </summary>
		public Bounds bounds => new Bounds( transform.position, transform.localScale );
	}

	public class SpriteRenderer : Renderer { }

	public class AnimationClip : Object { }

	public class AnimationState
	{
		public string name;
	}

	public class Animation : Behaviour, IEnumerable
	{
		public AnimationClip clip;
		List<AnimationState> states = new List<AnimationState>();

		public void AddClip( AnimationClip clip, string newName ) { states.Add( new AnimationState { name = newName } ); }
		public bool Play() { return Play( clip.name ); }

		public bool Play( string animation )
		{
			Console.WriteLine( name + ": animation " + animation + " played" );
			return true;
		}

		public IEnumerator GetEnumerator() { return states.GetEnumerator(); }
	}

	public class Animator : Behaviour
	{
		public void SetBool( string name, bool value ) { Console.WriteLine( this.name + ": Animator " + name + " = " + value ); }
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// volumeScale is ignored here; Unity scales the shot's volume by it.
		/// </summary>
		public void PlayOneShot( AudioClip clip, float volumeScale ) { Console.WriteLine( name + ": clip " + clip.name + " played" ); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
