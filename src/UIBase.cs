/*
 * Base for UI components, with an empty virtual Init to override.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UIBase : MonoBehaviour
{
    internal virtual void Init() { }
}
