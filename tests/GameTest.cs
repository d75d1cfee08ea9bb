using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty world and lays out only what its job needs.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Engine.Reset();
        GlidaSC.ToEvent = 0;
    }

    protected static T Make<T>(string name = null, string tag = "Untagged") where T : Component, new() =>
        new GameObject(name ?? typeof(T).Name) { tag = tag }.AddComponent<T>();

    /// <summary>
    /// Wires every public field still empty as a scene would: objects, points, UI, clips, and the
    /// body, sprite, animator, audio and collider on the component's own object.
    /// </summary>
    protected static T Wire<T>(T c) where T : Component
    {
        foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.GetValue(c) is UnityEngine.Object o && o != null) continue;
            var t = f.FieldType;
            if (t == typeof(GameObject)) f.SetValue(c, new GameObject(f.Name));
            else if (t == typeof(Transform)) f.SetValue(c, new GameObject(f.Name).transform);
            else if (t == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = f.Name });
            else if (t == typeof(Text) || t == typeof(Image) || t == typeof(Camera)) f.SetValue(c, Add(new GameObject(f.Name), t));
            else if (t == typeof(Rigidbody2D) || t == typeof(SpriteRenderer) || t == typeof(Animator) || t == typeof(AudioSource) || typeof(Collider2D).IsAssignableFrom(t))
                f.SetValue(c, Own(c.gameObject, t == typeof(Collider2D) ? typeof(BoxCollider2D) : t));
        }
        return c;
    }

    static Component Own(GameObject g, Type t)
    {
        var found = (Component)typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(t).Invoke(g, null);
        return found ?? Add(g, t);
    }

    protected static Component Add(GameObject g, Type t) => (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(g, null);

    /// <summary>A prefab carrying one script, as the scenes' prefabs do.</summary>
    protected static GameObject Prefab<T>(string tag = "Untagged") where T : Component, new()
    {
        var p = Engine.Prefab(typeof(T).Name);
        p.tag = tag;
        Wire(p.AddComponent<T>());
        return p;
    }

    /// <summary>Holds a key for a frame or longer, then lets it go.</summary>
    protected static void Press(string key, float hold = 0.02f)
    {
        Engine.Hold(key);
        Engine.Run(hold);
        Engine.Release(key);
        Engine.Frame(0.02f);
    }

    /// <summary>The running objects with this tag (clones, not prefabs).</summary>
    protected static GameObject[] Live(string tag) => Engine.objects.Where(g => g.Runs && g.tag == tag).ToArray();

    protected static GameObject At(string tag, float x, float y = 0)
    {
        var g = new GameObject(tag) { tag = tag };
        g.transform.position = new Vector3(x, y, 0);
        return g;
    }

    /// <summary>Lays a component out inactive, wires it, then activates it, as a scene load does.</summary>
    protected static Component Lay(Type type, Action<Component> before = null)
    {
        var g = new GameObject(type.Name);
        g.SetActive(false);
        var c = Add(g, type);
        before?.Invoke(c);
        Wire(c);
        g.SetActive(true);
        return c;
    }

    protected static T Activated<T>() where T : Component, new() => (T)Lay(typeof(T));

    protected static GameObject Named(string name) => Engine.objects.Find(g => g.name == name && g.Runs);

    /// <summary>The player as a stage scene holds it, with its ground check and bullet prefabs.</summary>
    protected static GlidaSC LayOutPlayer()
    {
        var glida = Make<GlidaSC>("Player", "Player");
        glida.Player = glida.transform;
        glida.BulletSpawn = Child(glida.transform, "BulletSpawn", 1, 0.5f);
        glida.SpawnMPAttack = Child(glida.transform, "SpawnMPAttack", 2, 0);
        glida.PlayerBulletPrefab = Prefab<PlayerBulletScript>("Bullet");
        glida.PlayerBulletBPrefab = Prefab<PlayerBulletBScript>("Bullet");
        glida.MPAttackPrefab = Engine.Prefab("MPAttack");
        glida.MPAttackPrefab.tag = "MPAttack";
        Child(glida.transform, "GroundCheck", 0, -1).gameObject.AddComponent<PlayerCheckGround>();
        return Wire(glida);
    }

    protected static Transform Child(Transform parent, string name, float x, float y)
    {
        var child = new GameObject(name).transform;
        child.parent = parent;
        child.localPosition = new Vector3(x, y, 0);
        return child;
    }

    /// <summary>What a scene load hands the player through GameStatusScript.</summary>
    protected static void SharedState(float hp = 120, float mp = 300)
    {
        GameStatusScript.NewGame = GameStatusScript.LoadData = GameStatusScript.PlayerSpawn = GameStatusScript.SpriteDirection = 0;
        GameStatusScript.PlayerHealthPoints = hp;
        GameStatusScript.PlayerMagicPoints = mp;
        GameStatusScript.SuitA = GameStatusScript.SuitAUse = 0;
        GameStatusScript.MedPack = 5;
        GameStatusScript.MPItem = 3;
        GameStatusScript.KeyA = GameStatusScript.KeyB = GameStatusScript.KeyC = GameStatusScript.CanRide = 0;
        PlayerCheckGround.isGrounded = false;
    }

    protected static int Quits(Action clicks)
    {
        int quits = 0;
        Application.quitting += () => quits++;
        clicks();
        return quits;
    }
}
