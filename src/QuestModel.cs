/*
 * Defines a quest and loads quests from the Quest XML text resource, keeping the current index and
 * each quest's start time and progress in PlayerPrefs under keys suffixed with the quest index.
 * CurrentQuest caches one Quest and rebuilds it whenever the stored index differs, so raising
 * CurrentIndex is enough to switch quests. Game code reports events through
 * NotifyQuestNewProgress, and the UI reads live progress through GetQuestProgress.
 */
using System;
using System.Xml;
using UnityEngine;


public class Quest
{
    public int index;
    public QuestType type;
    public int time;
    public int requireCount;
    public GameItem rewardType;
    public int rewardCount;
    public long startTime;
    /// <summary>
    /// Snapshot of the stored progress at load; later changes go only to PlayerPrefs.
    /// </summary>
    public int progress;
}

public class QuestModel : BaseSingleton<QuestModel>
{
    public static int CurrentIndex
    {
        get { return PlayerPrefs.GetInt("current_quest_index", 0); }
        set { PlayerPrefs.SetInt("current_quest_index", value); }
    }

    private static Quest currentQuest;

    public static Quest CurrentQuest
    {
        get
        {
            if (currentQuest == null || currentQuest.index != CurrentIndex)
            {
                currentQuest = GetQuestByIndex(CurrentIndex);
            }

            return currentQuest;
        }

        set { currentQuest = value; }
    }

    public static long GetQuestStartTime(int index)
    {
        // A missing key or a stored 0 means the quest has no start yet, so the first read stamps
        // the current time and persists it.
        var startTime = long.Parse(PlayerPrefs.GetString("current_quest_start_time" + index, "0"));
        if (startTime == 0L)
        {
            startTime = DateTime.Now.Ticks;
            PlayerPrefs.SetString("current_quest_start_time" + index, startTime.ToString());
        }

        return startTime;
    }


    public static int GetQuestProgress(int index)
    {
        return PlayerPrefs.GetInt("current_quest_progress" + index, 0);
    }

    static void ChangeQuestProgress(int index, int count)
    {
        var olaProgress = GetQuestProgress(index);
        // Negative changes floor at zero, so progress 2 with count -5 stores 0.
        if (olaProgress + count >= 0)
        {
            PlayerPrefs.SetInt("current_quest_progress" + index, olaProgress + count);
        }
        else
        {
            PlayerPrefs.SetInt("current_quest_progress" + index, 0);
        }
    }

    static Quest GetQuestByIndex(int index)
    {
        Quest result = new Quest();
        TextAsset textAsset = (TextAsset) Resources.Load("Quest");
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.LoadXml(textAsset.text);
        // Only 32 quest nodes are read, so index 33 uses Quest1, but start time and progress keep
        // the full index and the repeat starts fresh.
        XmlNode questNode = xmlDocument.SelectSingleNode("QuestData").SelectSingleNode("Quest" + index % 32);
        result.index = index;
        result.type = (QuestType) Enum.Parse(typeof(QuestType), questNode.SelectSingleNode("QuestType").InnerText);
        string bonusType = questNode.SelectSingleNode("BonusType").InnerText;
        // Joker maps to Wild and Add1Joker to AddJoker, and any unknown name falls back to Gems.
        if (bonusType.Equals("Gems"))
        {
            result.rewardType = GameItem.Gems;
        }
        else if (bonusType.Equals("Life"))
        {
            result.rewardType = GameItem.Lives;
        }
        else if (bonusType.Equals("Joker"))
        {
            result.rewardType = GameItem.Wild;
        }
        else if (bonusType.Equals("Add5Card"))
        {
            result.rewardType = GameItem.Add5Cards;
        }
        else if (bonusType.Equals("Add3Card"))
        {
            result.rewardType = GameItem.Add3Cards;
        }
        else if (bonusType.Equals("Fireworks"))
        {
            result.rewardType = GameItem.Fireworks;
        }
        else if (bonusType.Equals("Turnover"))
        {
            result.rewardType = GameItem.Turnover;
        }
        else if (bonusType.Equals("Add1Joker"))
        {
            result.rewardType = GameItem.AddJoker;
        }
        else if (bonusType.Equals("Points"))
        {
            result.rewardType = GameItem.Points;
        }
        else if (bonusType.Equals("Undo"))
        {
            result.rewardType = GameItem.Undo;
        }
        else
        {
            result.rewardType = GameItem.Gems;
        }

        // Time is in minutes; callers multiply it by 60.
        result.time = int.Parse(questNode.SelectSingleNode("Time").InnerText);
        result.requireCount = int.Parse(questNode.SelectSingleNode("Count").InnerText);
        result.rewardCount = int.Parse(questNode.SelectSingleNode("BonusValue").InnerText);

        result.startTime = GetQuestStartTime(index);
        result.progress = GetQuestProgress(index);
        return result;
    }

    public int openLevel = 9;
    public void NotifyQuestNewProgress(QuestType type, int changeAmount)
    {
        //change progress.
        if (LevelDataManager.Instance.OpenLevelsCount >= openLevel)
        {
            if (CurrentQuest.type == type)
            {
                ChangeQuestProgress(CurrentQuest.index, changeAmount);
            }
        }
    }
}
