/*
 * A bottom view controller for the game screen with no added behaviour.
 */
using UnityEngine;

public class ViewGameController : BottomViewController {
}
