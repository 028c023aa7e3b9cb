/*
 * Holds an inspector-set array of GameObjects for other scripts; it has no logic.
 */
using UnityEngine;

public class BooterItemImages : MonoBehaviour
{


    public GameObject[] objItems;
}
