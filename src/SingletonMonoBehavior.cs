using UnityEngine;

/// <summary>
/// A component of which one live instance serves the whole program. Instance finds it, or creates it on a new
/// GameObject; InstanceExists only tells whether one is there and never creates one.
/// </summary>
public class SingletonMonoBehavior<T> : MonoBehaviour where T : SingletonMonoBehavior<T>
{
	static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType<T>();
				if (instance == null)
				{
					instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
			}
			return instance;
		}
	}

	public static bool InstanceExists
	{
		get { return instance != null; }
	}

	protected virtual void Awake()
	{
		if (instance == null)
		{
			instance = (T)this;
		}
	}
}
