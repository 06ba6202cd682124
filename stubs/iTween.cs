// Stand-in for iTween, the tweening library: MoveTo and MoveFrom move an object linearly, frame by frame,
// as a component that the host updates.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear }

    Vector3 from, to;
    float time, elapsed;
    bool local;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Move(target, args, false);

    // Puts the object at "position" and moves it back to where it was.
    public static void MoveFrom(GameObject target, Hashtable args) => Move(target, args, true);

    static void Move(GameObject target, Hashtable args, bool back)
    {
        foreach (var component in target.components)
            if (component is iTween older) older.enabled = false;
        var tween = target.AddComponent<iTween>();
        tween.local = args["islocal"] is true;
        Vector3 here = tween.local ? target.transform.localPosition : target.transform.position;
        Vector3 there = (Vector3)args["position"];
        tween.time = Convert.ToSingle(args["time"]);
        tween.from = back ? there : here;
        tween.to = back ? here : there;
        tween.Place(tween.from);
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        Place(elapsed >= time ? to : Vector3.Lerp(from, to, elapsed / time));
        if (elapsed >= time) enabled = false;
    }

    void Place(Vector3 position)
    {
        if (local) transform.localPosition = position;
        else transform.position = position;
    }
}
