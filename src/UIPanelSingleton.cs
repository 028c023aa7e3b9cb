/*
 * Panel base class that exposes, through a static Instance property, the most recently awakened
 * instance cast to T.
 */
using UnityEngine;

public abstract class UIPanelSingleton <T> : UIBasePanel where T : UIBasePanel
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
}
