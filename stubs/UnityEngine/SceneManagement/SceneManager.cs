// Stand-in for the Unity engine's scene management: a build list, the loaded scenes and the active one.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.SceneManagement
{
    public partial struct Scene
    {
        internal int handle;

        bool valid { get { return handle > 0 && handle <= SceneManager.buildList.Count; } }

        public int buildIndex { get { return valid ? handle - 1 : -1; } }
        public string path { get { return valid ? SceneManager.buildList[handle - 1] : null; } }
        public string name { get { return valid ? Path.GetFileNameWithoutExtension(path) : null; } }
        public bool isLoaded { get { return valid && SceneManager.loaded.Contains(handle); } }

        /// <summary>The root objects of the scene: every root GameObject belongs to the active scene.</summary>
        public int rootCount
        {
            get
            {
                if (!isLoaded || SceneManager.GetActiveScene().handle != handle) return 0;
                return GameObject.All.FindAll(g => g.transform.parent == null).Count;
            }
        }
    }

    public static partial class SceneManager
    {
        internal static readonly List<string> buildList = new List<string>();
        internal static readonly List<int> loaded = new List<int>();
        static int active;

        static SceneManager()
        {
            EngineLoop.ResetServices += () => { buildList.Clear(); loaded.Clear(); active = 0; };
        }

        /// <summary>Stand-in only: sets the build list (scene paths) and loads the first scene as the player starts.</summary>
        public static void SetBuildScenes(params string[] paths)
        {
            buildList.Clear();
            buildList.AddRange(paths);
            loaded.Clear();
            active = 0;
            if (paths.Length > 0) LoadScene(0);
        }

        public static int sceneCount { get { return loaded.Count; } }
        public static int sceneCountInBuildSettings { get { return buildList.Count; } }

        public static Scene GetActiveScene() { return new Scene { handle = active }; }

        public static Scene GetSceneByBuildIndex(int buildIndex)
        {
            return new Scene { handle = loaded.Contains(buildIndex + 1) ? buildIndex + 1 : 0 };
        }

        public static Scene GetSceneByName(string name)
        {
            foreach (int handle in loaded)
            {
                Scene scene = new Scene { handle = handle };
                if (scene.name == name || scene.path == name) return scene;
            }
            return new Scene();
        }

        /// <summary>Loads the scene at that build index alone and makes it active.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            loaded.Clear();
            loaded.Add(sceneBuildIndex + 1);
            active = sceneBuildIndex + 1;
        }
    }
}
