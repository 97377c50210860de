// Stand-in for the Unity engine's renderers, materials, textures and sound. Nothing is drawn and
// there is no audio device: a renderer only holds its material, and PlayOneShot prints its clip.
using System;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void Stop()
		{
		}

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("PlayOneShot " + clip.name);
		}
	}
}
