// Stand-in only, not a Unity API: the engine's frame loop, driven by the host one tick at a time.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class EngineLoop
    {
        static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();

        /// <summary>Raised once per tick after the behaviours have run, for stand-in services that work on the tick.</summary>
        public static event Action Ticked;

        internal static void ScheduleDestroy(Object obj, float when)
        {
            pendingDestroys.Add(new KeyValuePair<Object, float>(obj, when));
        }

        /// <summary>One frame: time advances, behaviours get Start, Update and LateUpdate, due destroys complete.</summary>
        public static void Tick()
        {
            Time.Advance();
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.All.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components.ToArray())
                {
                    if (c is MonoBehaviour mb && mb.enabled) behaviours.Add(mb);
                }
            }
            foreach (MonoBehaviour mb in behaviours)
            {
                if (!mb.destroyed && !mb.started && mb.isActiveAndEnabled)
                {
                    mb.started = true;
                    mb.Call("Start");
                }
            }
            foreach (MonoBehaviour mb in behaviours)
            {
                if (!mb.destroyed && mb.isActiveAndEnabled) mb.Call("Update");
            }
            foreach (MonoBehaviour mb in behaviours)
            {
                if (!mb.destroyed && mb.isActiveAndEnabled) mb.Call("LateUpdate");
            }
            Ticked?.Invoke();
            CompleteDestroys();
        }

        /// <summary>Runs the given number of ticks.</summary>
        public static void Tick(int count)
        {
            for (int i = 0; i < count; i++) Tick();
        }

        static void CompleteDestroys()
        {
            List<KeyValuePair<Object, float>> due = pendingDestroys.FindAll(p => p.Value <= Time.time);
            pendingDestroys.RemoveAll(p => p.Value <= Time.time);
            foreach (KeyValuePair<Object, float> p in due)
            {
                if (!p.Key.destroyed) p.Key.DestroyNow();
            }
        }

        /// <summary>Destroys every object and resets the clock, so that each test or run starts from an empty scene.</summary>
        public static void Reset()
        {
            foreach (GameObject go in GameObject.All.ToArray())
            {
                if (!go.destroyed) go.DestroyNow();
            }
            GameObject.All.Clear();
            pendingDestroys.Clear();
            Ticked = null;
            Time.ResetClock();
            Application.ResetSettings();
            Debug.isDebugBuild = false;
            Debug.Messages.Clear();
            ResetServices?.Invoke();
        }

        /// <summary>Stand-ins that keep static state register here to be reset with the scene.</summary>
        public static event Action ResetServices;
    }
}
