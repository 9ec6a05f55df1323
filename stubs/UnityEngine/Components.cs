// Stand-in for Unity's built-in components that the game's scripts use: Light, TextMesh, AudioSource,
// Animation, Animator, MeshRenderer and the trigger colliders. What a person would see or hear of them
// (a text, a sound, an animation) is printed through Engine.Show.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// Its intensity is printed when it passes a tenth.
	public sealed class Light : Behaviour
	{
		float current = 1f;
		public float intensity
		{
			get => current;
			set
			{
				if (Math.Round(value, 1) != Math.Round(current, 1))
					Engine.Show(gameObject.name + " light " + Math.Round(value, 1).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture));
				current = value;
			}
		}
	}

	public sealed class TextMesh : Component
	{
		string shown;
		public string text
		{
			get => shown;
			set => Engine.Change(ref shown, value, gameObject.name + " text \"" + value + "\"");
		}
	}

	public class AudioClip : Object { }

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;
		public void Play()
		{
			isPlaying = true;
			Engine.Show("sound " + gameObject.name);
		}
		public void Pause() => isPlaying = false;
		public void Stop() => isPlaying = false;
	}

	public sealed class AnimationClip : Object
	{
		public float length;
	}

	public sealed class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		public string playing;
		public void AddClip(AnimationClip clip, string newName) => clips[newName] = clip;
		public AnimationClip GetClip(string clipName) => clips.TryGetValue(clipName, out AnimationClip clip) ? clip : null;
		public bool Play(string animation)
		{
			playing = animation;
			Engine.Show(gameObject.name + " animation " + animation);
			return true;
		}
	}

	public sealed class Animator : Behaviour
	{
		readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();
		public float speed = 1f;
		internal override bool Visible => true;
		public bool GetBool(string name) => flags.TryGetValue(name, out bool value) && value;
		public void SetBool(string name, bool value)
		{
			if (GetBool(name) != value)
				Engine.Show(gameObject.name + " animator " + name + " " + (value ? "on" : "off"));
			flags[name] = value;
		}
	}

	public sealed class MeshRenderer : Component
	{
		bool shown = true;
		public bool enabled
		{
			get => shown;
			set => Engine.Change(ref shown, value, gameObject.name + " mesh " + (value ? "on" : "off"));
		}
	}

	public abstract class Collider : Component
	{
		public bool enabled = true;

		internal abstract Vector3 Extents { get; }

		// Overlap of two shapes at their objects' positions (a box as its bounds, a sphere as its radius).
		internal bool Overlaps(Collider other)
		{
			Vector3 d = other.transform.position - transform.position;
			if (this is SphereCollider a && other is SphereCollider b)
				return d.magnitude <= a.radius + b.radius;
			Vector3 e = Extents + other.Extents;
			return Math.Abs(d.x) <= e.x && Math.Abs(d.y) <= e.y && Math.Abs(d.z) <= e.z;
		}
	}

	public sealed class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override Vector3 Extents => new Vector3(radius, radius, radius);
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);
		internal override Vector3 Extents => size * 0.5f;
	}
}

namespace UnityEngine.AI
{
	// Moves its object towards the destination at its speed, every frame while it is not stopped.
	public sealed class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public Vector3 destination;
		public bool isStopped = true;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}
		public void Resume() => isStopped = false;
		public void Stop() => isStopped = true;

		internal override void EngineUpdate()
		{
			Vector3 d = destination - transform.position;
			float step = speed * Time.deltaTime;
			if (isStopped || d.magnitude == 0f)
				return;
			transform.position = step >= d.magnitude ? destination : transform.position + d * (step / d.magnitude);
		}
	}
}
