/*
 * Shows the streak icon for consecutive same-color matches. CheckCombo compares each match with
 * the previous one, updates the count, the red or black text and the Animator's "status" value and
 * triggers, and saves the prior state on a stack. Pop restores and redisplays that saved state,
 * giving one undo step per CheckCombo call. OnEnable resets everything and creates the stack, so
 * it must run before the other methods are used.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 选牌的连击图标
/// </summary>
public class Combo : MonoSingleton<Combo>
{
    public GameObject objRed;       public GameObject objBlack;
    public Text textBlackCount;     public Text textRedCount;

    /// <summary>
    /// Length of the current same-color streak, or 0 when no streak is running.
    /// </summary>
    int comboIndex = 0;
    MatchColor lastMatchColor = MatchColor.RedBlack;
    /// <summary>
    /// Undo history: each CheckCombo pushes the previous color and then the previous index.
    /// </summary>
    Stack<int> stackMatch;

    /// <summary>
    /// Status -2 is the state set whenever the object is enabled, along with a cleared streak and a
    /// new empty stack.
    /// </summary>
    private void OnEnable()
    {
        lastMatchColor = MatchColor.RedBlack;
        comboIndex = 0;
        gameObject.GetComponent<Animator>().SetInteger("status", -2);
        stackMatch = new Stack<int>();
    }
    public void Pop()
    {
        // Two entries make one saved step. The index is popped first because it was pushed last;
        // with fewer than two entries nothing is undone.
        if(stackMatch.Count >= 2)
        {
            comboIndex = stackMatch.Pop();
            lastMatchColor = (MatchColor)stackMatch.Pop();
            // A restored red or black streak is shown with its icon through hide_show, while a
            // restored RedBlack sets status -1.
            switch (lastMatchColor)
            {
                case MatchColor.RedRed:
                    textRedCount.text = "x" + comboIndex;
                    objRed.SetActive(true);
                    objBlack.SetActive(false);
                    gameObject.GetComponent<Animator>().SetInteger("status", 1);
                    gameObject.GetComponent<Animator>().SetTrigger("hide_show");
                    break;
                case MatchColor.BlackBlack:
                    textBlackCount.text = "x" + comboIndex;
                    objRed.SetActive(false);
                    objBlack.SetActive(true);
                    gameObject.GetComponent<Animator>().SetInteger("status", 1);
                    gameObject.GetComponent<Animator>().SetTrigger("hide_show");
                    break;
                case MatchColor.RedBlack:
                    gameObject.GetComponent<Animator>().SetInteger("status", -1);
                    break;
                default:
                    break;
            }
        }
    }

    public void CheckCombo(MatchColor matchColor)
    {
        // Saves the state from before this match so that Pop can restore it.
        stackMatch.Push((int)lastMatchColor);
        stackMatch.Push(comboIndex);

        switch (lastMatchColor)
        {
            case MatchColor.RedRed:
                if (matchColor == MatchColor.RedRed)
                {
                    comboIndex++;
                    textRedCount.text = "x" + comboIndex;
                    objRed.SetActive(true);
                    objBlack.SetActive(false);
                    // The second match in a row sets status 2, and from the third on only "shake"
                    // fires. Example: starting from RedBlack, a RedRed gives index 1 (status 0),
                    // the next RedRed gives 2 (status 2) and a third gives 3 (shake).
                    if (comboIndex == 2)
                    {
                        gameObject.GetComponent<Animator>().SetInteger("status", 2);
                    }
                    else
                    {
                        gameObject.GetComponent<Animator>().SetTrigger("shake");
                    }
                }
                else if (matchColor == MatchColor.BlackBlack)
                {
                    // A color change restarts the streak at 1 with status 1 and hide_show. The red
                    // and black objects are not switched here; OnEventHideShowChangeContent
                    // switches them from lastMatchColor.
                    comboIndex = 1;
                    textBlackCount.text = "x" + comboIndex;
                    gameObject.GetComponent<Animator>().SetInteger("status", 1);
                    gameObject.GetComponent<Animator>().SetTrigger("hide_show");
                }
                else
                {
                    // A mixed match ends the streak and sets status -1.
                    comboIndex = 0;
                    gameObject.GetComponent<Animator>().SetInteger("status", -1);
                }
                break;
            case MatchColor.BlackBlack:
                if (matchColor == MatchColor.RedRed)
                {
                    comboIndex = 1;
                    textRedCount.text = "x" + comboIndex;
                    gameObject.GetComponent<Animator>().SetInteger("status", 1);
                    gameObject.GetComponent<Animator>().SetTrigger("hide_show");
                }
                else if (matchColor == MatchColor.BlackBlack)
                {
                    comboIndex++;
                    textBlackCount.text = "x" + comboIndex;
                    objBlack.SetActive(true);
                    objRed.SetActive(false);
                    if (comboIndex == 2)
                    {
                        gameObject.GetComponent<Animator>().SetInteger("status", 2);
                    }
                    else
                    {
                        gameObject.GetComponent<Animator>().SetTrigger("shake");
                    }
                }
                else
                {
                    comboIndex = 0;
                    gameObject.GetComponent<Animator>().SetInteger("status", -1);
                }
                break;
            case MatchColor.RedBlack:
                if (matchColor == MatchColor.RedRed)
                {
                    comboIndex = 1;
                    textRedCount.text = "x" + comboIndex;
                    objRed.SetActive(true);
                    objBlack.SetActive(false);
                    gameObject.GetComponent<Animator>().SetInteger("status", 0);
                }
                else if (matchColor == MatchColor.BlackBlack)
                {
                    comboIndex = 1;
                    textBlackCount.text = "x" + comboIndex;
                    objBlack.SetActive(true);
                    objRed.SetActive(false);
                    gameObject.GetComponent<Animator>().SetInteger("status", 0);
                }
                else
                {
                    // A mixed match after another mixed match only clears the index and leaves the
                    // animator unchanged.
                    comboIndex = 0;
                }
                break;
            default:
                break;
        }
        
        // Assigned last so that every branch above compares against the previous color.
        lastMatchColor = matchColor;
    }

    //只能颜色切换
    public void OnEventHideShowChangeContent()
    {
        // Shows the icon for lastMatchColor; RedBlack leaves both objects as they are.
        switch (lastMatchColor)
        {
            case MatchColor.RedRed:
                objRed.SetActive(true);
                objBlack.SetActive(false);
                break;
            case MatchColor.BlackBlack:
                objBlack.SetActive(true);
                objRed.SetActive(false);
                break;
            case MatchColor.RedBlack:
                break;
            default:
                break;
        }
    }
}
