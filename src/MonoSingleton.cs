using UnityEngine;

/// <summary>
/// Instance is set in Awake; the latest Awake wins and duplicates are kept.
/// </summary>
public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T m_instance;

	public static T Instance
	{
		get
		{
			return m_instance;
		}
	}

	protected virtual void Awake()
	{
		m_instance = this as T;
	}

	void OnDestroy()
	{
		if (m_instance == this)
		{
			m_instance = null;
		}
	}
}
