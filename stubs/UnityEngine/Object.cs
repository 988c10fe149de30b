// Stand-in for the Unity engine: objects, components and transforms (translation only).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static void Destroy(Object obj)
        {
            // Destroying a component does nothing here; Unity removes the component from its
            // object.
            if (obj is GameObject go) Host.destroyed.Add(go);
        }

        public static void DontDestroyOnLoad(Object target) { }

        /// <summary>
        /// Clones the whole tree; fields and listeners that point inside it are pointed at the clones.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            Dictionary<object, object> map = new Dictionary<object, object>();
            GameObject copy = Clone((original as GameObject) ?? (original as Component).gameObject, null, map);
            copy.name += "(Clone)";
            MonoBehaviour[] created = copy.GetComponentsInChildren<MonoBehaviour>(true);
            foreach (MonoBehaviour m in created)
                for (Type t = m.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(m);
                        if (v != null && map.TryGetValue(v, out object inside)) f.SetValue(m, inside);
                        else if (v is UnityEventBase e) f.SetValue(m, e.Copy(map));
                        else if (v is List<EventTrigger.Entry> l)
                            f.SetValue(m, l.Select(x => new EventTrigger.Entry { eventID = x.eventID, callback = (EventTrigger.TriggerEvent)x.callback.Copy(map) }).ToList());
                    }
            foreach (MonoBehaviour m in created) Host.Send(m, "Awake");
            return (T)map[original];
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.transform.SetParent(parent);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components.Skip(1))
            {
                Component clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour m) m.started = false;
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in source.transform.children) Clone(child.gameObject, copy.transform, map);
            copy.SetActive(source.activeSelf);
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool destroyed;

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new RectTransform { gameObject = this });
            Host.roots.Add(transform);
        }

        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;

        public void SetActive(bool value)
        {
            // Only the flag changes: no OnEnable, OnDisable or delayed Awake is sent, unlike
            // Unity.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            if (c is MonoBehaviour m) Host.Created(m);
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            if (!includeInactive && !activeInHierarchy) return new T[0];
            return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>(includeInactive))).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return gameObject.GetComponentsInChildren<T>(includeInactive);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(System.Collections.IEnumerator routine)
        {
            Host.StartCoroutine(this, routine);
        }

        public void StopAllCoroutines()
        {
            Host.routines.RemoveAll(r => r.owner == this);
        }

        public void Invoke(string methodName, float time)
        {
            Host.invokes.Add((this, methodName, Time.time + time));
        }
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        Transform _parent;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent { get => _parent; set => SetParent(value); }
        public int childCount => children.Count;
        public Vector3 position
        {
            get => _parent == null ? localPosition : _parent.position + localPosition;
            set => localPosition = _parent == null ? value : value - _parent.position;
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            // Scale and rotation are not applied, so this is the world position plus the point;
            // Unity's TransformPoint applies both.
            return position + point;
        }

        /// <summary>
        /// Keeps the world position, as Unity does by default.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            (_parent == null ? Host.roots : _parent.children).Remove(this);
            _parent = newParent;
            (newParent == null ? Host.roots : newParent.children).Add(this);
            position = world;
        }
    }

    public class RectTransform : Transform { }
}
