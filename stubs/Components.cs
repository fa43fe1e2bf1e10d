// Stand-in for the Unity engine, not Unity itself: the built-in components the scripts use. They hold
// their values and report changes; nothing is simulated, played or drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Behaviour { }

	public class BoxCollider : Collider { }

	public enum RigidbodyConstraints { None = 0, FreezePositionZ = 8 }

	public class Rigidbody : Component
	{
		RigidbodyConstraints frozen;
		float kilos = 1;

		public RigidbodyConstraints constraints
		{
			get => frozen;
			set => Engine.Change(ref frozen, value, name + "'s Rigidbody constraints");
		}

		public float mass
		{
			get => kilos;
			set => Engine.Change(ref kilos, value, name + "'s Rigidbody mass");
		}
	}

	public class AudioClip : Object
	{
		/// <summary>
		/// Unity's AudioClip has no public constructor; clips come from assets or AudioClip.Create.
		/// </summary>
		public AudioClip(string name) => this.name = name;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			// isPlaying stays true until Stop, unlike Unity, where it turns false when a clip that
			// does not loop ends; nothing is played.
			isPlaying = true;
			Engine.Trace(name + " plays " + clip?.name);
		}

		public void Stop()
		{
			if (isPlaying)
				Engine.Trace(name + " stops " + clip?.name);
			isPlaying = false;
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public bool GetBool(string name) => bools.GetValueOrDefault(name);

		public void SetBool(string name, bool value)
		{
			bool was = GetBool(name);
			Engine.Change(ref was, value, this.name + "'s Animator " + name);
			bools[name] = value;
		}
	}

	public class Animation : Behaviour
	{
		string playing;

		public bool IsPlaying(string animation) => playing == animation;

		/// <summary>
		/// Always returns true and keeps that name as playing for good, unlike Unity, which returns
		/// false when there is no clip of that name and stops when the clip ends.
		/// </summary>
		public bool Play(string animation)
		{
			playing = animation;
			Engine.Trace(name + " plays animation " + animation);
			return true;
		}
	}

	public class Camera : Behaviour { }
}
