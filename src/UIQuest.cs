/*
 * Quest panel with no behaviour beyond what UIBasePanel provides.
 */
using UnityEngine;

public class UIQuest : UIBasePanel
{
}
