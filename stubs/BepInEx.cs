// Stand-in for BepInEx 5: only what SkillXPDisplay calls.
using System;

namespace BepInEx {
    public class BepInPlugin : Attribute {
        /// <summary>
        /// Ignores arguments, which BepInEx keeps as properties.
        /// </summary>
        public BepInPlugin(string GUID, string Name, string Version) { }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour {
        protected ManualLogSource Logger = new ManualLogSource();
    }

    public class ManualLogSource {
        public void LogInfo(object data) => Console.WriteLine(data);
    }
}
