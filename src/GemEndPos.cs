/*
 * Singleton component exposing one Transform, posStart, to other code.
 */
using UnityEngine;

public class GemEndPos : MonoSingleton<GemEndPos>
{
    public Transform posStart;
}
