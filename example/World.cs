/*
 * Runs once a frame after Update, as Engine.Simulate: every active Body not yet settled moves down
 * at 10 units per second of game time until it lands on the highest collider beneath it, and then
 * both sides get OnCollisionEnter2D. Crossing the Floor's top sends OnTriggerEnter2D once instead.
 * Then each collider that was in the camera's view and has left it gets OnBecameInvisible. Every
 * line of what happened goes into Events, which Game clears and prints each frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Marks what Unity's physics would move: it falls until it lands.
/// </summary>
public class Body : MonoBehaviour
{
    /// <summary>
    /// falling makes the "drops" line appear once; settled stops all further movement; passedFloor
    /// lets the Floor trigger fire only once.
    /// </summary>
    public bool falling;
    public bool settled;
    public bool passedFloor;
}

/// <summary>
/// Plays what Unity's physics and camera send: a falling body lands on the highest collider under
/// it, or falls through the Floor trigger; an object that leaves the camera's view gets
/// OnBecameInvisible.
/// </summary>
public static class World
{
    const float FallSpeed = 10f;
    const float ViewHalfWidth = 3f;
    const float ViewHalfHeight = 5f;

    /// <summary>
    /// What happened this frame, for the start program to print.
    /// </summary>
    public static readonly List<string> Events = new List<string>();

    /// <summary>
    /// Only an object seen in view at least once can later be reported as leaving it, and only once
    /// for each time it is in view.
    /// </summary>
    static readonly HashSet<GameObject> inView = new HashSet<GameObject>();

    public static void Step()
    {
        // A snapshot, so objects that collision handlers create this frame don't change the list
        // being looped over.
        foreach (var body in Engine.Objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Body>()).Where(b => b != null && !b.settled).ToArray())
        {
            _Fall(body);
        }
        _Watch();
    }

    static void _Fall(Body body)
    {
        var box = body.gameObject.GetComponent<Collider2D>();
        var position = body.transform.position;
        float bottom = position.y - box.size.y / 2;
        // At 0.02 seconds a frame and time scale 1 this is 0.2 a frame; a frozen time scale gives
        // 0, so nothing moves.
        float step = FallSpeed * Time.deltaTime;
        if (!body.falling) Events.Add(body.name + " drops from " + Game.Format(position));
        body.falling = true;

        Collider2D support = null;
        foreach (var other in _Colliders())
        {
            var otherBody = other.gameObject.GetComponent<Body>();
            // A falling body can rest only on something without a Body or whose Body has settled,
            // never on the Floor.
            if (other == box || other.name == "Floor" || (otherBody != null && !otherBody.settled)) continue;
            // The 0.001 margin still counts a support whose top equals the body's bottom after
            // rounding.
            if (!_OverlapX(box, other) || _Top(other) > bottom + 0.001f) continue;
            if (support == null || _Top(other) > _Top(support)) support = other;
        }

        // If the next step would reach the support's top, the body is placed exactly on it instead
        // of passing through.
        if (support != null && bottom - step <= _Top(support))
        {
            body.transform.position = new Vector3(position.x, _Top(support) + box.size.y / 2);
            body.settled = true;
            Events.Add(body.name + " rests at " + Game.Format(body.transform.position));
            Engine.SendMessage(body.gameObject, "OnCollisionEnter2D", new Collision2D { collider = support, gameObject = support.gameObject });
            Engine.SendMessage(support.gameObject, "OnCollisionEnter2D", new Collision2D { collider = box, gameObject = body.gameObject });
            return;
        }

        body.transform.Translate(new Vector3(0, -step));
        var floor = _Colliders().FirstOrDefault(c => c.name == "Floor");
        // The test uses the bottom before this move minus the step, which is the new bottom.
        if (!body.passedFloor && floor != null && _OverlapX(box, floor) && bottom - step <= _Top(floor))
        {
            body.passedFloor = true;
            Events.Add(body.name + " fell");
            Engine.SendMessage(body.gameObject, "OnTriggerEnter2D", floor);
        }
    }

    /// <summary>
    /// The camera's view is 6 by 10 around the "MainCamera" object.
    /// </summary>
    static void _Watch()
    {
        var camera = GameObject.FindGameObjectWithTag("MainCamera");
        // Scenes without a MainCamera, such as Menu, get no visibility messages.
        if (camera == null) return;
        foreach (var box in _Colliders())
        {
            var offset = box.transform.position - camera.transform.position;
            // With the camera at x 0, a box 1 wide counts as visible while its centre is less than
            // 3.5 away, so while any part of it overlaps the view.
            bool visible = Math.Abs(offset.x) < ViewHalfWidth + box.size.x / 2 && Math.Abs(offset.y) < ViewHalfHeight + box.size.y / 2;
            if (visible)
            {
                inView.Add(box.gameObject);
            }
            else if (inView.Remove(box.gameObject))
            {
                Events.Add(box.name + " out of view");
                Engine.SendMessage(box.gameObject, "OnBecameInvisible", null);
            }
        }
    }

    static Collider2D[] _Colliders()
    {
        return Engine.Objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToArray();
    }

    static float _Top(Collider2D box)
    {
        return box.transform.position.y + box.size.y / 2;
    }

    static bool _OverlapX(Collider2D a, Collider2D b)
    {
        // Strict test: boxes 1 wide centred at x 0 and x 1 only touch and don't overlap.
        return Math.Abs(a.transform.position.x - b.transform.position.x) < (a.size.x + b.size.x) / 2;
    }
}
