// Stand-in for the Unity engine: objects, components, transforms and the scene they live in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>
		/// A destroyed object equals null, as in the engine.
		/// </summary>
		public static bool operator ==(Object a, Object b){
			bool aGone = a is null || a.destroyed;
			bool bGone = b is null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b){
			return !(a == b);
		}

		public static implicit operator bool(Object o){
			return o != null;
		}

		public override bool Equals(object o){
			return o is Object other ? this == other : o == null && this == null;
		}

		public override int GetHashCode(){
			return base.GetHashCode();
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj){
			if(obj){
				EngineHost.pendingDestroys.Add(obj);
			}
		}

		/// <summary>
		/// Copies a GameObject and its children with their components' field values; the copy has
		/// no parent and gets its own Awake and Start.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation){
			// The cast means only a GameObject can be copied here, unlike Unity, which also clones
			// components and other objects; the rotation argument is ignored, while Unity applies
			// it to the copy.
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.AwakeTree();
			return copy;
		}

		internal virtual void Kill(){
			destroyed = true;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		bool active = true;

		public GameObject(string name){
			this.name = name;
			transform = new Transform();
			Attach(transform, false);
			EngineHost.objects.Add(this);
		}

		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value){
			active = value;
			AwakeTree();
		}

		public T AddComponent<T>() where T : Component, new(){
			T component = new T();
			Attach(component, true);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			foreach(Component c in components){
				if(!c.destroyed && c is T found){
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Calls the method on every MonoBehaviour of this object, public or not, enabled or not,
		/// while the object is active.
		/// </summary>
		public void SendMessage(string methodName, object value = null){
			if(!activeInHierarchy){
				return;
			}
			// When no behaviour has the method, nothing happens here, unlike Unity, whose default
			// SendMessage logs an error for a message with no receiver.
			foreach(Component c in components.ToArray()){
				if(c is MonoBehaviour mb && !mb.destroyed){
					mb.Call(methodName, value);
				}
			}
		}

		public static GameObject Find(string name){
			return EngineHost.objects.Find(go => go.activeInHierarchy && go.name == name);
		}

		/// <summary>
		/// A tag that no object carries gives null here, with no check that the tag is defined,
		/// unlike Unity, which throws for an undefined tag.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag){
			return EngineHost.objects.Find(go => go.activeInHierarchy && go.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag){
			return EngineHost.objects.FindAll(go => go.activeInHierarchy && go.tag == tag).ToArray();
		}

		void Attach(Component component, bool awake){
			component.gameObject = this;
			components.Add(component);
			if(component is MonoBehaviour mb){
				EngineHost.behaviours.Add(mb);
			}
			if(awake){
				AwakeTree();
			}
		}

		/// <summary>
		/// Awakes, once, every behaviour of this object and its children that is active in the
		/// hierarchy.
		/// </summary>
		internal void AwakeTree(){
			if(!activeInHierarchy){
				return;
			}
			foreach(Component c in components.ToArray()){
				if(c is MonoBehaviour mb && !mb.awoken){
					mb.awoken = true;
					mb.Call("Awake");
				}
			}
			foreach(Transform child in transform.children.ToArray()){
				child.gameObject.AwakeTree();
			}
		}

		internal GameObject Copy(Transform parent){
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.active = active;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.localEulerAngles = transform.localEulerAngles;
			foreach(Component c in components){
				if(c is Transform || c.destroyed){
					continue;
				}
				Component cc = (Component)Activator.CreateInstance(c.GetType());
				for(Type t = c.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType){
					foreach(FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)){
						object v = f.GetValue(c);
						if(v is Array array){
							v = array.Clone();
						}else if(v is IList){
							v = Activator.CreateInstance(v.GetType(), v);
						}
						f.SetValue(cc, v);
					}
				}
				if(c is Behaviour b){
					((Behaviour)cc).enabled = b.enabled;
				}
				copy.Attach(cc, false);
			}
			foreach(Transform child in transform.children){
				if(!child.destroyed){
					child.gameObject.Copy(copy.transform);
				}
			}
			return copy;
		}

		internal override void Kill(){
			if(destroyed){
				return;
			}
			destroyed = true;
			foreach(Component c in components){
				c.destroyed = true;
			}
			foreach(Transform child in transform.children.ToArray()){
				child.gameObject.Kill();
			}
			transform.parent = null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal override void Kill(){
			destroyed = true;
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
		internal bool awoken;
		internal bool started;

		public bool isActiveAndEnabled {
			get { return enabled && !destroyed && gameObject.activeInHierarchy; }
		}
	}

	public class MonoBehaviour : Behaviour {
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>
		/// Runs the named method if this script has it, as the engine runs Awake, Start, Update and
		/// messages.
		/// </summary>
		internal void Call(string methodName, object value = null){
			if(!methods.TryGetValue((GetType(), methodName), out MethodInfo m)){
				m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[(GetType(), methodName)] = m;
			}
			if(m != null){
				m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
		}
	}

	/// <summary>
	/// Position is the parent's position plus localPosition; rotation and scale do not carry down.
	/// </summary>
	public class Transform : Component {
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Setting it keeps the world position.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if(!(parentTransform is null)){
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if(!(value is null)){
					value.children.Add(this);
				}
				position = world;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index){
			return children[index];
		}

		public Transform Find(string name){
			// Only a direct child's own name is matched, unlike Unity, where a name with slashes
			// is followed as a path down the hierarchy.
			return children.Find(c => !c.destroyed && c.gameObject.name == name);
		}
	}
}
