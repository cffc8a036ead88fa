// Stand-in for the Unity engine's assets and the components that use them. Art and sound are
// blank placeholders: a texture, sprite or clip is an object with a name and no pixels.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	/// <summary>No sound device here: a clip is taken and not played.</summary>
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public class Material
	{
		public Texture mainTexture { get; set; }
	}

	public class Renderer : Component
	{
		public Material material { get; } = new Material();
	}

	public struct AnimatorStateInfo
	{
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			parameters[name] = value;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo();
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject { get; }

		public Collision(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}
	}
}
