// Stand-in for Unity's scene manager, not Unity itself: the host registers each scene with the code
// that lays it out; LoadScene takes the active scene's objects out and lays the scene out again.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex { get; internal set; }
	}

	public static class SceneManager
	{
		static readonly Dictionary<int, (string name, Action layout)> scenes = new Dictionary<int, (string, Action)>();
		static Scene active;

		public static void Register(int buildIndex, string name, Action layout) => scenes[buildIndex] = (name, layout);

		public static Scene GetActiveScene() => active;

		public static void LoadScene(int sceneBuildIndex)
		{
			var (name, layout) = scenes[sceneBuildIndex];
			active = new Scene { buildIndex = sceneBuildIndex };
			Engine.Trace("scene " + name + " loaded");
			Engine.Clear(layout);
		}
	}
}
