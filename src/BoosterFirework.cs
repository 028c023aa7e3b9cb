using UnityEngine;

/// <summary>
/// Scene-wide holder of the firework prefabs that booster items pass into UseFireworks.
/// </summary>
public class BoosterFirework : MonoSingleton<BoosterFirework>
{
    public GameObject fireworkPrefab;
    public GameObject fireworkBombPrefab;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
