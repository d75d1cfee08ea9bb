// Stand-in for the Unity engine (not Unity): objects, components and transforms, plain.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other is null && destroyed;
        public override int GetHashCode() => base.GetHashCode();

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => Engine.Clone(original, position, rotation);
        public static void Destroy(Object obj) => Engine.DestroyLater(obj, 0);
        public static void Destroy(Object obj, float t) => Engine.DestroyLater(obj, t);
        public static void DontDestroyOnLoad(Object target) => Engine.GameObjectOf(target).Root.keep = true;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true, prefab, keep;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
        internal GameObject Root => transform.parent is null ? this : transform.parent.gameObject.Root;
        internal bool Runs => !destroyed && !Root.prefab && activeInHierarchy;

        public void SetActive(bool value)
        {
            active = value;
            if (value) Engine.AwakeTree(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            Attach(c);
            if (Runs) Engine.Awake(c);
            return c;
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T t && !c.destroyed) return t;
            return default;
        }

        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(g => g.tag == tag && g.Runs);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public bool CompareTag(string tag) => gameObject.tag == tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);
        public void StopCoroutine(IEnumerator routine) => Engine.StopRoutine(routine);
        public void StopAllCoroutines() => Engine.StopRoutines(this);
        public void Invoke(string methodName, float time) => Engine.QueueCall(this, methodName, time);
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                var p = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
            }
        }

        public Vector3 position
        {
            get => parentTransform is null ? localPosition : parentTransform.ToWorld(localPosition);
            set => localPosition = parentTransform is null ? value : parentTransform.ToLocal(value);
        }

        Vector3 ToWorld(Vector3 v)
        {
            var w = new Vector3(v.x * localScale.x + localPosition.x, v.y * localScale.y + localPosition.y, v.z * localScale.z + localPosition.z);
            return parentTransform is null ? w : parentTransform.ToWorld(w);
        }

        Vector3 ToLocal(Vector3 w)
        {
            if (!(parentTransform is null)) w = parentTransform.ToLocal(w);
            return new Vector3(Divide(w.x - localPosition.x, localScale.x), Divide(w.y - localPosition.y, localScale.y), Divide(w.z - localPosition.z, localScale.z));
        }

        static float Divide(float a, float b) => b == 0 ? 0 : a / b;
    }
}
