// The engine's part in building a scene: objects, components and the public fields a scene file would set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class SceneKit
{
	static readonly List<Component> built = new List<Component>();

	public static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.SetParent(parent.transform, false);
		go.SetActive(active);
		return go;
	}

	public static T Add<T>(GameObject go) where T : Component, new()
	{
		T component = go.AddComponent<T>();
		built.Add(component);
		return component;
	}

	public static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
	{
		return Add<T>(Obj(name, parent, active));
	}

	public static T Placeholder<T>(string name) where T : UnityEngine.Object, new()
	{
		return new T { name = name };
	}

	/// <summary>
	/// Fills every public field still null on the components added since the last call: a scene
	/// component of the field's type where there is one, else a new child object, component or blank
	/// placeholder named after the field; arrays are filled to their length.
	/// </summary>
	public static void FillAll()
	{
		List<Component> components = new List<Component>(built);
		built.Clear();
		foreach (Component c in components)
			foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				object value = field.GetValue(c);
				if (field.FieldType.IsArray && value is Array array)
				{
					for (int i = 0; i < array.Length; i++)
						if (array.GetValue(i) == null)
							array.SetValue(Make(field.FieldType.GetElementType(), field.Name + i, c.gameObject, components), i);
				}
				else if (value == null || (value is UnityEngine.Object o && !o))
				{
					object made = Make(field.FieldType, field.Name, c.gameObject, components);
					if (made != null)
						field.SetValue(c, made);
				}
			}
	}

	static object Make(Type type, string name, GameObject owner, List<Component> scene)
	{
		if (type == typeof(GameObject))
			return Obj(name, owner);
		if (type == typeof(Sprite) || type == typeof(AudioClip))
		{
			UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance(type);
			placeholder.name = name;
			return placeholder;
		}
		if (typeof(MonoBehaviour).IsAssignableFrom(type))
			return scene.Find(c => type.IsInstanceOfType(c));
		if (type == typeof(Transform))
			return Obj(name, owner).transform;
		if (typeof(Component).IsAssignableFrom(type))
		{
			GameObject child = Obj(name, owner);
			MethodInfo add = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type);
			return add.Invoke(child, null);
		}
		if (type.IsClass && type.GetConstructor(Type.EmptyTypes) != null && !typeof(IEnumerable).IsAssignableFrom(type))
			return Activator.CreateInstance(type);
		return null;
	}
}
