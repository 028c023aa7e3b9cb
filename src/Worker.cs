/*
 * Serializable data holder with public fields only and no behavior.
 */
using System;

[Serializable]
public class Worker
{
	public int type;
	public int color;
	public int index;
	public int level;
	public int currentFragmentCount;
	public int totalFragmentCount;
	public bool isNew;
	public float times;
}
