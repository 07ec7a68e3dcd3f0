// Engine stand-in (not Unity): sound, animation, collider and rendering components that only keep
// state (nothing is heard or drawn), the blank art assets, and the attributes the scripts carry.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public readonly float length;

		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool mute, loop, isPlaying;

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public class AnimationState
	{
		public string name;
		public float length, speed = 1f;
	}

	public class Animation : Behaviour
	{
		public List<AnimationState> clips = new List<AnimationState>();
		AnimationState playing;
		double end;

		public AnimationState this[string name] => clips.FirstOrDefault(c => c.name == name);

		// Playing until the clip's length has run at its speed.
		public bool isPlaying => playing != null && Host.now < end;

		public void AddClip(string name, float length) => clips.Add(new AnimationState { name = name, length = length });

		public bool Play(string name)
		{
			playing = this[name];
			if (playing != null)
				end = Host.now + playing.length / Math.Abs(playing.speed);
			return playing != null;
		}

		internal override void Cloned() => clips = clips.Select(c => new AnimationState { name = c.name, length = c.length, speed = c.speed }).ToList();
	}

	public class Collider : Behaviour { }

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Material
	{
		readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();

		public void SetVector(string name, Vector4 value) => vectors[name] = value;

		public override string ToString() => string.Join(" ", vectors.Select(v => v.Key + "=" + new Vector3(v.Value.x, v.Value.y, v.Value.z)));
	}

	public class Renderer : Behaviour
	{
		public Material material = new Material();

		internal override void Cloned() => material = new Material();
	}

	public class Texture2D : Object
	{
		public Texture2D(int width, int height) => name = "Texture " + width + "x" + height;
	}

	public class Sprite : Object
	{
		public Sprite(string name) => this.name = name;
	}

	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}
}
