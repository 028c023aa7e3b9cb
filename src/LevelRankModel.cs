/*
 * Builds a level leaderboard by placing the user's level into a fixed, descending table of levels,
 * and keeps a list of GamePlayer entries saved as XML in the app's persistent data folder.
 * GetTopListLevels copies the table, finds the user's slot and stores it in userIndex, so callers
 * read userIndex after calling it. LevelRankListReserialize loads the saved list. If the file is
 * absent or can't be parsed, it creates and saves a new list with one default GamePlayer per table
 * entry. ClearData deletes that file.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine;
public class LevelRankModel : BaseSingleton<LevelRankModel>
{
    /// <summary>
    /// Entries run from highest to lowest, and GetTopListLevels takes the first entry below the
    /// user's shown level as the user's slot, so the order matters.
    /// </summary>
    public static int[] levels = { 104, 99, 44, 40, 39, 39, 39, 34, 33, 31, 30, 30, 30, 30, 30, 24, 24, 22, 21, 19, 19, 19, 18, 18, 18, 17, 17, 15, 14, 13, 13, 11, 10, 9, 8, 7, 7, 7, 6, 5, 4, 3, 2, 1, 1, 1, 1, 1, 1 };

    public int userIndex = 0;

    public LevelRankModel()
    {

    }

    public bool IsValid()
    {
        // Valid only once network time is ready.
        return TimeManager.Instance.isNetworkTimeReady;
    }

    public List<int> GetTopListLevels()
    {
        List<int> sortRank = new List<int>();

        int levelCount = UserLevelModel.Instance.level;

        for (int i = 0; i < levels.Length; i++)
        {
            sortRank.Add(levels[i]);
        }

        // -1 marks "no slot found yet".
        userIndex = -1;

        for (int i = 0; i < sortRank.Count; i++)
        {
            // The test is entry <= level. Example: level 29 is shown as 30; the 30s at indices
            // 10-14 fail, 24 at index 15 passes, so userIndex = 15 and the list is returned
            // unchanged.
            if (levelCount + 1 > sortRank[i])
            {
                userIndex = i;
                break;
            }
        }

        // Reached only when no entry is <= the level, e.g. level 0 against the trailing 1s. The
        // user then goes last: userIndex 49 and the level is appended, giving 50 entries.
        if (userIndex == -1)
        {
            userIndex = sortRank.Count;

            sortRank.Insert(sortRank.Count, levelCount);
        }

        return sortRank;
    }

    public static void ClearData()
    {
        string path = Application.persistentDataPath + "/level_rank_list";

        // File.Delete does not throw when the file is missing.
        File.Delete(path);
    }

    void LevelRankListSerialize(List<GamePlayer> list)
    {
        string path = Application.persistentDataPath + "/level_rank_list";

        // FileMode.Create replaces any existing file.
        FileStream dataStream = new FileStream(path, FileMode.Create);

        if (dataStream != null)
        {
            XmlSerializer converter = new XmlSerializer(typeof(List<GamePlayer>));

            converter.Serialize(dataStream, list);

            dataStream.Close();
        }
    }

    public List<GamePlayer> LevelRankListReserialize()
    {
        List<GamePlayer> list = null;

        string path = Application.persistentDataPath + "/level_rank_list";

        if (File.Exists(path))
        {
            FileStream dataStream = new FileStream(path, FileMode.Open);

            if (dataStream != null)
            {
                XmlSerializer converter = new XmlSerializer(typeof(List<GamePlayer>));

                try
                {
                    list = (List<GamePlayer>)converter.Deserialize(dataStream);
                }
                catch (InvalidOperationException)
                {
                    list = null;
                }

                dataStream.Close();
            }
        }

        // The regenerated default list is written back, so the next call finds it on disk.
        if (list == null)
        {
            list = new List<GamePlayer>();

            for (int i = 0; i < levels.Length; i++)
            {
                list.Add(new GamePlayer());
            }

            LevelRankListSerialize(list);
        }

        return list;
    }
}
