// Stand-in for the Unity engine's Component, Behaviour and Renderer base types.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Plain field here; Unity sends OnEnable or OnDisable on change.
		/// </summary>
		public bool enabled = true;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}
}
