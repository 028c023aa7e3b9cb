/*
 * Keeps a static stack of undo records for user actions. Each record holds an action, the cards
 * involved and two integer parameters. Init must run before Push, Pop, Clear or CanUndoNow.
 * Listeners learn of changes through actionChange, and of the undo-enabled flag through
 * canUndoChanged.
 */
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine;

public class SolitaireMatchUndo
{
    public static Stack<SolitaireMatchUndo> undoStack;
    public static UnityAction actionChange;
    public UserAction userAction;
    public List<CardController> listCards;
    public int param;
    public int paramSecond;

    private static bool canDoUndo = true;
    public static UnityAction canUndoChanged;


    public SolitaireMatchUndo(UserAction action)
    {
        userAction = action;
        listCards = new List<CardController>();
    }

    public static void Init()
    {
        undoStack = new Stack<SolitaireMatchUndo>();
    }

    public static void Push(SolitaireMatchUndo solitaireMatchUndo)
    {
        undoStack.Push(solitaireMatchUndo);
        if (actionChange != null)
        {
            // Listeners are told on every push.
            actionChange();
        }
    }

    public static SolitaireMatchUndo Pop()
    {
        SolitaireMatchUndo matchUndo = undoStack.Pop();
        // Pop notifies only when the stack becomes empty.
        if (undoStack.Count == 0 && SolitaireMatchUndo.actionChange != null)
        {
            SolitaireMatchUndo.actionChange();
        }
        return matchUndo;
    }

    public static void Clear()
    {
        SolitaireMatchUndo.undoStack.Clear();
        if (SolitaireMatchUndo.actionChange != null)
        {
            SolitaireMatchUndo.actionChange();
        }
    }

    public static bool CanUndoNow()
    {
        bool canUndo = false;

        // Undo needs both the global flag and at least one record.
        if (CanDoUndo && undoStack.Count > 0)
        {
            canUndo = true;
        }

        return canUndo;
    }

    public static bool CanDoUndo {
        get
        {
            return canDoUndo;
        }
        set
        {
            // canUndoChanged fires on every assignment, even when the value is unchanged.
            canDoUndo = value;
            if(canUndoChanged != null)
            {
                canUndoChanged();
            }
        }
    }
}
