// Stand-in for the Unity engine's assets: Resources, Sprite, AudioClip and AudioSource.
// Resources loads from the Resources folder beside the program; AudioSource prints the clip that it plays.
using System;
using System.IO;

namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("Audio: plays " + clip.name);
		}
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string name = Path.GetFileName(path);
			string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, name + ".*") : new string[0];
			if (files.Length == 0)
			{
				return null;
			}
			switch (Path.GetExtension(files[0]))
			{
				case ".prefab":
					return new GameObject(name, false);
				case ".png":
					return new Sprite { name = name };
				case ".wav":
					return new AudioClip { name = name };
			}
			return null;
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path) as T;
		}
	}
}
