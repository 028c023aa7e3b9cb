using UnityEngine;

/// <summary>
/// Instance is set in Awake; the latest Awake wins and duplicates are kept.
/// </summary>
public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
	public static T Instance;

	protected virtual void Awake()
	{
		Instance = this as T;
	}

	void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}
}
