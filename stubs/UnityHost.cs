// Stand-in for the part of Unity that drives a game: the frame loop on simulated time, and the two inputs
// a player gives, a tap on an object and one object dragged into another's trigger.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class UnityHost
    {
        public const float frameTime = 0.02f;
        static long frames;
        static readonly List<Routine> routines = new List<Routine>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public long frame;
            public double resumeAt;
        }

        static double now => frames * (double)frameTime;

        // Runs frames for the given simulated seconds.
        public static void Step(float seconds)
        {
            for (long n = (long)Math.Round(seconds / frameTime); n > 0; n--) Frame();
        }

        static void Frame()
        {
            frames++;
            Time.deltaTime = frameTime;
            foreach (var script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                script.Call("Start", null);
            }
            foreach (var script in Scripts()) script.Call("Update", null);
            foreach (var routine in routines.ToArray())
                if (routine.frame < frames && now + 1e-6 >= routine.resumeAt) Resume(routine);
        }

        static List<MonoBehaviour> Scripts() => GameObject.scene.Where(o => o.activeSelf)
            .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) =>
            Resume(new Routine { owner = owner, body = body });

        // A coroutine goes on after its WaitForSeconds has passed, or on the next frame; it stops with its object.
        static void Resume(Routine routine)
        {
            routines.Remove(routine);
            if (routine.owner.gameObject.destroyed || !routine.body.MoveNext()) return;
            routine.frame = frames;
            routine.resumeAt = now + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
            routines.Add(routine);
        }

        // A tap reaches an active object whose collider is enabled.
        public static void Tap(GameObject target)
        {
            var collider = target.GetComponent<Collider>();
            if (collider != null && collider.enabled) target.SendMessage("OnMouseDown");
        }

        // The mover enters the other's trigger while both are active and both colliders enabled.
        public static void Drag(GameObject mover, GameObject into)
        {
            Collider moving = mover.GetComponent<Collider>(), trigger = into.GetComponent<Collider>();
            if (moving == null || trigger == null || !moving.enabled || !trigger.enabled) return;
            if (!mover.activeSelf || !into.activeSelf) return;
            mover.SendMessage("OnTriggerEnter", trigger);
            into.SendMessage("OnTriggerEnter", moving);
        }
    }
}
