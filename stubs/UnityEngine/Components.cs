// Stand-in for the Unity engine's built-in components: a camera with no renderer, audio with no
// sound device, and a collider and mesh renderer that only carry their enabled flag.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return position;
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;

		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public class AudioClip : Object
	{
	}

	public class BoxCollider : Behaviour
	{
	}

	public class SkinnedMeshRenderer : Behaviour
	{
	}
}
