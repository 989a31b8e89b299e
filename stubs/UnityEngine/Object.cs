// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour): only what the scripts and the example call. No rotation or scale
// of parents: a child's position is its parent's plus its own offset.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// Unity's null test: false for a missing or destroyed object.
		public static implicit operator bool( Object o ) { return (object)o != null && !o.destroyed; }

		/// <summary>
		/// Takes effect at once, unlike Unity, which destroys at the end of the frame; a component
		/// is also taken off its object here.
		/// </summary>
		public static void Destroy( Object o )
		{
			o.destroyed = true;
			if( o is Component c )
				c.gameObject.components.Remove( c );
		}
	}


	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && ( transform.parent == null || transform.parent.gameObject.activeInHierarchy );
		public GameObject gameObject => this;

		public GameObject( string name )
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add( this );
		}

		public void SetActive( bool value ) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { name = name, gameObject = this };
			components.Add( c );
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public T[] GetComponentsInChildren<T>()
		{
			if( !activeInHierarchy )
				return new T[0];
			return components.OfType<T>().Concat( transform.children.SelectMany( t => t.gameObject.GetComponentsInChildren<T>() ) ).ToArray();
		}

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag( string tag )
		{
			return Engine.objects.Where( o => o.tag == tag && o.activeInHierarchy ).ToArray();
		}

		// Reaches every script of an active object, with no parameter or with the value.
		public void SendMessage( string methodName, object value = null )
		{
			// A script without the method, or whose method takes more than one parameter, is
			// skipped silently, unlike Unity's default, which logs an error when no script
			// receives the message.
			if( activeInHierarchy )
				foreach( MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray() )
					Engine.Call( b, methodName, value );
		}

		public void SendMessageUpwards( string methodName, object value = null )
		{
			for( Transform t = transform; t != null; t = t.parent )
				t.gameObject.SendMessage( methodName, value );
		}

		public void BroadcastMessage( string methodName, object value = null )
		{
			SendMessage( methodName, value );
			foreach( Transform t in transform.children.ToArray() )
				t.gameObject.BroadcastMessage( methodName, value );
		}
	}


	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }

		public T GetComponentInParent<T>()
		{
			for( Transform t = transform; t != null; t = t.parent )
				if( t.GetComponent<T>() is T c )
					return c;
			return default;
		}

		public void SendMessage( string methodName, object value = null ) { gameObject.SendMessage( methodName, value ); }
		public void SendMessageUpwards( string methodName, object value = null ) { gameObject.SendMessageUpwards( methodName, value ); }
		public void BroadcastMessage( string methodName, object value = null ) { gameObject.BroadcastMessage( methodName, value ); }
	}


	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		/// <summary>
		/// Always (0, 0, 1) here, unlike Unity, where forward follows the object's rotation.
		/// </summary>
		public Vector3 forward => new Vector3( 0, 0, 1 );

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// Keeps the world position, as Unity does.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				parentTransform?.children.Remove( this );
				parentTransform = value;
				value?.children.Add( this );
				position = p;
			}
		}

		public void Translate( float x, float y, float z ) { localPosition += new Vector3( x, y, z ); }
	}


	public class Behaviour : Component
	{
		public bool enabled = true;
		public bool isActiveAndEnabled => enabled && !destroyed && gameObject.activeInHierarchy;
	}


	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke( string methodName, float time ) { Engine.invokes.Add( (this, methodName, Engine.time + time) ); }
		public void CancelInvoke() { Engine.invokes.RemoveAll( i => i.script == this ); }
		public static void print( object message ) { Debug.Log( message ); }
	}
}
