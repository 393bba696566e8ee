// Stand-in for Unity's engine (not Unity itself): the components that the scripts look up. They
// draw, sound and simulate nothing; each keeps what was asked of it so that a host can read it back.
using System.Collections.Generic;

namespace UnityEngine
{
	// No gravity or bounce: a body moves where the code moves it.
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;

		public Vector2 position
		{
			get => transform.position;
			set => transform.position = new Vector3(value.x, value.y, transform.position.z);
		}

		public void MovePosition(Vector2 position) => this.position = position;
		public void AddForce(Vector2 force) => velocity = velocity + force;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class SpriteRenderer : Component
	{
		public bool flipX;
	}

	public class Animator : Component
	{
		Dictionary<string, float> values = new Dictionary<string, float>();

		public void SetFloat(string name, float value) => values[name] = value;
		public void SetBool(string name, bool value) => values[name] = value ? 1 : 0;
		public void SetTrigger(string name) => values[name] = 1;
		public float GetFloat(string name) => values.GetValueOrDefault(name);
		public bool GetBool(string name) => GetFloat(name) != 0;

		internal override Component Copy(GameObject to)
		{
			var copy = (Animator)base.Copy(to);
			copy.values = new Dictionary<string, float>(values);
			return copy;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public List<AudioClip> played = new List<AudioClip>();

		public void Play() => played.Add(clip);
		public void PlayOneShot(AudioClip clip, float volumeScale) => played.Add(clip);

		internal override Component Copy(GameObject to)
		{
			var copy = (AudioSource)base.Copy(to);
			copy.played = new List<AudioClip>(played);
			return copy;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Component
	{
		public GameObject currentSelectedGameObject { get; private set; }

		// Selecting a button sends it OnSelect, as the event trigger on a selected button does.
		public void SetSelectedGameObject(GameObject selected)
		{
			currentSelectedGameObject = selected;
			selected.SendMessage("OnSelect", null, SendMessageOptions.DontRequireReceiver);
		}
	}
}
