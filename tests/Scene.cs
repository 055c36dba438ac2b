// The tests' one scene-building helper: the objects every level has (camera, AudioManager, NVChinh,
// the sparkle prefab), draggable items and targets, and the player's mouse and time.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene
{
    readonly List<GameObject> pending = new List<GameObject>();
    protected readonly AudioManager audio;
    protected readonly Animator hero;
    protected readonly GameObject effect;

    protected Scene()
    {
        Host.Reset();
        GameObject cam = Go("Main Camera");
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0f, 0f, -10f);
        cam.AddComponent<Camera>();
        GameObject sound = Go("AudioManager");
        audio = sound.AddComponent<AudioManager>();
        audio.effectSource = sound.AddComponent<AudioSource>();
        audio.musicSource = sound.AddComponent<AudioSource>();
        hero = Go("NVChinh").AddComponent<Animator>();
        effect = Go("effect");
    }

    /// <summary>An object, built inactive until the scene plays so that its fields are set before Awake.</summary>
    protected GameObject Go(string name, GameObject parent = null, bool active = true, float x = 0f, float y = 0f)
    {
        var go = new GameObject(name);
        if (parent == null)
        {
            go.SetActive(false);
            if (active) pending.Add(go);
        }
        else
        {
            go.transform.SetParent(parent.transform);
            go.SetActive(active);
        }
        go.transform.position = new Vector3(x, y, 0f);
        return go;
    }

    protected GameObject Hidden(string name, GameObject parent = null) { return Go(name, parent, false); }

    /// <summary>A sprite with a trigger collider and a hint as child 0; a target also has a Rigidbody2D.</summary>
    protected GameObject Item(string name, float x, float y, string tag = "Untagged", bool target = false, GameObject parent = null, bool active = true)
    {
        GameObject go = Go(name, parent, active, x, y);
        go.tag = tag;
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<CircleCollider2D>().isTrigger = !target;
        if (target) go.AddComponent<Rigidbody2D>();
        Go("hint", go, true, x, y);
        return go;
    }

    /// <summary>A draggable item (Dragable2 with a hidden banTayNext) carrying the step script T.</summary>
    protected T Tool<T>(float x = -3f, float y = 0f, string tag = "Untagged", GameObject parent = null) where T : Component, new()
    {
        GameObject go = Item(typeof(T).Name, x, y, tag, parent: parent);
        go.AddComponent<Dragable2>().banTayNext = Hidden("banTayNext");
        return go.AddComponent<T>();
    }

    /// <summary>A Dragable1 icon whose hidden moving copy carries the step script T.</summary>
    protected T Brush<T>(out Dragable1 drag, string tag = "Untagged") where T : Component, new()
    {
        T script = Item(typeof(T).Name, -3f, 0f, tag, active: false).AddComponent<T>();
        drag = Item("icon", -3f, 0f).AddComponent<Dragable1>();
        drag.gameObjectMove = script.gameObject;
        drag.banTayNext = Hidden("banTayNext");
        return script;
    }

    /// <summary>count soap bubbles ("XaPhong", with a Rigidbody2D and a ParticleSystem) at one spot.</summary>
    protected GameObject[] Bubbles(int count, float x = 3f, float y = 0f)
    {
        var list = new GameObject[count];
        for (int i = 0; i < count; i++) (list[i] = Target("bubble", x, y, "XaPhong")).AddComponent<ParticleSystem>();
        return list;
    }

    protected GameObject Target(string name, float x, float y, string tag) { return Item(name, x, y, tag, true); }

    /// <summary>count hidden objects, children of parent when it is given.</summary>
    protected GameObject[] Hands(int count, GameObject parent = null)
    {
        var list = new GameObject[count];
        for (int i = 0; i < count; i++) list[i] = Hidden("hand" + i, parent);
        return list;
    }

    /// <summary>count sprites of that alpha.</summary>
    protected GameObject[] Spots(int count, float alpha = 0f)
    {
        var list = new GameObject[count];
        for (int i = 0; i < count; i++) SetAlpha(list[i] = Go("spot" + i), alpha);
        return list;
    }

    /// <summary>Drops count draggable items of that tag (each with a second child) onto target, one by one.</summary>
    protected void Fill(GameObject target, string tag, int count, float wait = 0.6f)
    {
        for (int i = 0; i < count; i++)
        {
            GameObject item = Item("item", -3f, 0f, tag);
            Go("inner", item);
            item.AddComponent<Dragable2>();
            Drag(item, target);
            Run(wait);
        }
    }

    protected static AudioClip Clip(string name, float seconds = 1f) { return AudioClip.Create(name, (int)(seconds * 1000), 1, 1000, false); }

    protected void Begin()
    {
        foreach (GameObject go in pending) go.SetActive(true);
        pending.Clear();
    }

    protected void Run(float seconds) { Begin(); Host.Run(seconds); }

    protected void Click(GameObject go) { Begin(); Host.Press(go.transform.position); Host.Release(); }

    /// <summary>Presses on from, moves the pointer to (x, y), holds it there for hold seconds, releases.</summary>
    protected void Drag(GameObject from, float x, float y, float hold = 0.04f)
    {
        Hold(from, x, y);
        Host.Run(hold);
        Host.Release();
    }

    /// <summary>Presses on from and moves the pointer to (x, y), still holding it.</summary>
    protected void Hold(GameObject from, float x, float y)
    {
        Begin();
        Host.Press(from.transform.position);
        Host.Move(new Vector3(x, y, 0f));
    }

    protected void Drag(GameObject from, GameObject to, float hold = 0.04f) { Drag(from, to.transform.position.x, to.transform.position.y, hold); }

    protected static Vector3 At(Component c) { return c.transform.position; }
    protected static bool On(GameObject go) { return go.activeSelf; }
    protected bool Cheered(string trigger) { return hero.GetBool(trigger); }
    protected static bool Sparkled() { return GameObject.Find("effect(Clone)") != null; }
    /// <summary>How many sparkles there are; counting renames them. Tests that count run 0.16 s frames
    /// (eight physics steps a frame, as on a slow device), so a step that ends mid-frame is seen to end once.</summary>
    protected static int Sparkles() { int n = 0; for (GameObject go; (go = GameObject.Find("effect(Clone)")) != null; n++) go.name = "counted"; return n; }
    protected static float Alpha(GameObject go) { return go.GetComponent<SpriteRenderer>().color.a; }
    protected static void SetAlpha(GameObject go, float a) { (go.GetComponent<SpriteRenderer>() ?? go.AddComponent<SpriteRenderer>()).color = new Color(1f, 1f, 1f, a); }
    protected static void Near(float expected, float actual) { Assert.InRange(actual, expected - 0.01f, expected + 0.01f); }
}
