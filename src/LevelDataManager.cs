/*
 * Loads per-level layout and settings from XML, deals the cards for a level, and keeps player
 * progress in PlayerPrefs: stars, unlocks, play and win counts, and the open level count.
 * TryParseLevelXml caches one parsed level in fields that GetLevelTargetScore,
 * GetLevelToTalTurnCount, GetTableCardWithNumberCount and GenarateLevelData read afterward.
 * GenarateLevelData builds the allowed card ids from the GenData flags, then sizes and shuffles a
 * deal or takes a fixed order from editor data. It then fills talbleCardList with positioned table
 * cards and handCardList with the rest. Score, moves and points setters raise static change
 * actions.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;
using UnityEngine.Events;

public class LevelDataManager : BaseSingleton<LevelDataManager>
{
    public static UnityAction actionOpenLevelChanged;
    public static UnityAction scoreChangeAction;
    public static UnityAction movesChangeAction;
    public static UnityAction pointsChangeAction;

    int currentScore;
    int currentMoves;
    int currentPoints;
    int openLevelsCount;
    /// <summary>
    /// Holds the level number whose data is in the cached arrays. It is 0 until the first parse, so
    /// a request for level 0 at that point loads nothing and leaves the arrays null.
    /// </summary>
    int parseLevel = 0;
    int[,] levelCards;
    int[] levelConfigs;
    int[] levelGens;
    /// <summary>
    /// Holds the fixed deal size from PreData, where zero sizes the deal from the table instead. A
    /// level without PreData keeps the value from the level parsed before it.
    /// </summary>
    int preTotalCardCount = 0;
    public int levelIndexMax = 260;
    public int leavesLayer = 0;
    public int guidSteps = 0;
    public float levelScale = 1.0f;
    /// <summary>
    /// Lists the card ids this level may use; GenarateLevelData builds it and GetCardFromPair draws
    /// from it. It is null before the first generation.
    /// </summary>
    List<int> allowedCardIds;
    public List<CardModel> talbleCardList;
    public List<CardModel> handCardList;
    int currentLevel = 1;

    public int CurrentLevel
    {
        get
        {
            return currentLevel;
        }

        // Switching level resets score and points through their setters, so their change actions
        // fire. Moves are written straight to the field, so movesChangeAction does not fire, and
        // GetLevelMoves gives 0.
        set
        {
            currentLevel = value;
            CurrentScore = 0;
            currentMoves = GetLevelMoves(currentLevel);
            CurrentPoints = 0;
        }
    }

    public int CurrentMoves
    {
        get
        {
            return currentMoves;
        }

        set
        {
            currentMoves = value;

            if (movesChangeAction != null)
            {
                movesChangeAction();
            }
        }
    }

    public int CurrentScore
    {
        get
        {
            return currentScore;
        }

        set
        {
            currentScore = value;

            if (scoreChangeAction != null)
            {
                scoreChangeAction();
            }
        }
    }
    
    public int OpenLevelsCount
    {
        get
        {
            // Read fresh from PlayerPrefs on each access, defaulting to 1 when nothing is stored.
            openLevelsCount = PlayerPrefs.GetInt("open_level_count", 1);
            return openLevelsCount;
        }

        set
        {
            openLevelsCount = value;
            PlayerPrefs.SetInt("open_level_count", openLevelsCount);
        }
    }
    
    public int CurrentPoints
    {
        get
        {
            return currentPoints;
        }

        set
        {
            currentPoints = value;
            
            if(pointsChangeAction != null)
                pointsChangeAction();
        }
    }
    
    public bool IsLevelPassed(int level)
    {
        // A level counts as passed once a star count above zero is stored; an unplayed level reads
        // 0.
        return GetLevelStarCount(level) > 0;
    }

    public int GetLevelStarCount(int level)
    {
        return PlayerPrefs.GetInt("LevelStar" + level);
    }
    public void SetLevelStarCount(int level, int count)
    {
        // Only a better result is saved, so replaying for fewer stars changes nothing. Example:
        // level 5 earning 2 stars over a stored 0, with five levels open, stores 2, raises the
        // open count to 6, fires actionOpenLevelChanged and unlocks level 6.
        if (count > GetLevelStarCount(level))
        {
            PlayerPrefs.SetInt("LevelStar" + level, count);

            if (level + 1 > OpenLevelsCount)
            {
                OpenLevelsCount = level + 1;
                if (actionOpenLevelChanged != null)
                {
                    actionOpenLevelChanged();
                }
            }
            //关卡解锁
            SetLevelUnlock(level + 1, true);
        }
    }

    public bool IsStarCollected(int levelIndex)
    {
        return PlayerPrefs.GetInt("level_star_collected_"+ levelIndex) == 1;
    }

    public void SetStarCollected(int levelIndex)
    {
        PlayerPrefs.SetInt("level_star_collected_"+levelIndex, 1);
    }

    public int GetLevelMoves(int level)
    {
        return 0;
    }

    public int GetLevelTargetScore(int level, int stars)
    {
        TryParseLevelXml(level);
        // The target for a star count sits at index 9 + stars of the StageData list, so 1 star
        // reads index 10 and 3 stars index 12. The level's StageData must have that many entries.
        return levelConfigs[9 + stars];
    }

    private LevelDifficulty GetLevelDifficulty(int level)
    {
        return LevelDifficulty.normal;
    }

    public int GetLevelPlayTimes(int level)
    {
        return PlayerPrefs.GetInt("level_play_times"+level, 0);
    }

    public void AddOneLevelPlayTimes(int level)
    {
        PlayerPrefs.SetInt("level_play_times"+level, GetLevelPlayTimes(level) + 1);
    }

    public int GetLevelWinTimes(int level)
    {
        return PlayerPrefs.GetInt("level_win_times" + level, 0);
    }

    public void AddOneLevelWinTimes(int level)
    {
        PlayerPrefs.SetInt("level_win_times" + level, GetLevelWinTimes(level) + 1);
    }

    public int GetLevelPassedScore(int level)
    {
        return 0;
    }
    public void SetLevelPassedScore(int level, int count)
    {
    }
    public bool IsPassedFirst(int level)
    {
        return PlayerPrefs.GetInt("level_passed_first" + level, 0) == 1;
    }
    public void SetPassedFirst(int level)
    {
        PlayerPrefs.SetInt("level_passed_first" + level, 1);
    }
    public bool IsLevelUnlock(int levelIndex)
    {
        // Level 1 is written as unlocked on its first query, so it is open before any unlock has
        // been stored.
        if (levelIndex == 1)
        {
            if (PlayerPrefs.GetInt("LevelUnlock" + levelIndex) != 1)
            {
                PlayerPrefs.SetInt("LevelUnlock" + levelIndex, 1);
            }
        }
        return PlayerPrefs.GetInt("LevelUnlock" + levelIndex) == 1;
    }
    public void SetLevelUnlock(int levelIndex, bool isUnlock)
    {
        PlayerPrefs.SetInt("LevelUnlock" + levelIndex, isUnlock?1:0);
    }
    public int GetLevelLimitedTime(int level)
    {
        return 120;
    }

    void TryParseLevelXml(int level)
    {
        // Parsing is skipped when the requested level is already cached. Repeated calls for one
        // level cost nothing and keep any in-memory changes to the arrays.
        if (parseLevel != level)
        {
            parseLevel = level;
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, DTDs or external entities referenced by the document are not
            // fetched.
            xmlDoc.XmlResolver = null;
            // D3 pads to three digits, so level 7 loads level007.
            string file_name = "level" + level.ToString("D3");
            if (GameManager.useUnEncrytGameData)
            {
                string live_config_path;
                    // Raw XML is read from a Levels folder beside the data folder; a missing file
                    // makes the FileStream constructor throw.
                    live_config_path = Application.dataPath + "/../Levels/level" + level.ToString("D3") + ".xml";
                FileStream fs = new FileStream(live_config_path, FileMode.Open, FileAccess.Read);
                StreamReader re = new StreamReader(fs);
                string content = re.ReadToEnd();
                re.Close();
                fs.Close();
                xmlDoc.LoadXml(content);
            }
            else
            {
                TextAsset level_config = (TextAsset)Resources.Load("LevelsEn/"+file_name);
                // The asset bytes go through DataUtil.GetEncryptString and the returned characters
                // form the XML text. A missing asset makes the cast give null, and reading its
                // bytes throws.
                string content = new string(DataUtil.GetEncryptString(level_config.bytes));
                xmlDoc.LoadXml(content);
            }

           
            XmlNode xmlRoot = xmlDoc.SelectSingleNode("Root");
            // Each section is optional. An absent LevelData, StageData, GenData or PreData leaves
            // the previous level's values in place, while GuideStep and LeavesLayer fall back to
            // 0.
            if (xmlRoot.SelectSingleNode("LevelData")!=null)
            {
                string patternL1 = xmlRoot.SelectSingleNode("LevelData").InnerText;
                string[] tablePatternResults = patternL1.Split(',');
                // The flat comma list is cut into rows of seven numbers, and entries past the last
                // full row are dropped, so 15 entries give two rows.
                levelCards = new int[tablePatternResults.Length / 7, 7];
                for (int index = 0; index < levelCards.GetLength(0); index++)
                {
                    for (int j = 0; j < 7; j++)
                    {
                        levelCards[index, j] = int.Parse(tablePatternResults[index * 7 + j]);
                    }
                }
            }
            if (xmlRoot.SelectSingleNode("StageData")!=null)
            {
                string configL1 = xmlRoot.SelectSingleNode("StageData").InnerText;
                string[] cfgResult = configL1.Split(',');
                levelConfigs = new int[cfgResult.Length];
                for (int index = 0; index < cfgResult.Length; index++)
                {
                    levelConfigs[index] = int.Parse(cfgResult[index]);
                }
            }
            if (xmlRoot.SelectSingleNode("GenData") != null)
            {
                string genData = xmlRoot.SelectSingleNode("GenData").InnerText;
                string[] genDataResult = genData.Split(',');
                levelGens = new int[genDataResult.Length];
                for (int index = 0; index < genDataResult.Length; index++)
                {
                    levelGens[index] = int.Parse(genDataResult[index]);
                }
            }
            if (xmlRoot.SelectSingleNode("PreData") != null)
            {
                string preData = xmlRoot.SelectSingleNode("PreData").InnerText;
                preTotalCardCount = int.Parse(preData);
            }
            guidSteps = 0;
            if (xmlRoot.SelectSingleNode("GuideStep") != null)
            {
                string step = xmlRoot.SelectSingleNode("GuideStep").InnerText;
                guidSteps = int.Parse(step);
            }
            leavesLayer = 0;
            if (xmlRoot.SelectSingleNode("LeavesLayer") != null)
            {
                string layer = xmlRoot.SelectSingleNode("LeavesLayer").InnerText;
                leavesLayer = int.Parse(layer);
            }
        }
    }
    public CardModel GetCardFromPair()
    {
        CardModel card = null;
        // Returns null before any level is generated or when no ids are allowed.
        if (allowedCardIds!=null && allowedCardIds.Count > 0)
        {
            int cardId = allowedCardIds[UnityEngine.Random.Range(0, allowedCardIds.Count)];
            card = new CardModel()
            {
                angle = 0,
                cardType = CardType.normal,
                location = CardLocation.Left
            };
            card.scale = levelScale;
            // Ids run from 1 in blocks of 13. Id 26 gives number 26 % 13 = 0, shown as 13, and
            // kind (26 − 1) / 13 = 1; id 14 gives number 1 of kind 1.
            card.number = cardId % 13;
            if (card.number == 0)
            {
                card.number = 13;
            }
            card.cardKind = (CardKind)((cardId - 1) / 13);

        }
        return card;
    }
    int GetTableCardWithNumberCount(int level)
    {
        TryParseLevelXml(level);
        int count = 0;
        // Row 0 and the last row are skipped, as in the table loop of GenarateLevelData. The types
        // skipped here must match the types given no number there, or the deal size and the cards
        // dealt disagree.
        for (int i = 1; i < levelCards.GetLength(0)-1; i++)
        {
            int type = levelCards[i, 0];
            switch (type)
            {
                case 0: //背景牌
                    break;
                case 6:// hole
                case 7:
                case 8:
                case 9:
                case 3://back card
                    break;
                default://正常牌
                    count++;
                    break;
            }
        }
        return count;
    }

    public int GetLevelToTalTurnCount(int level)
    {
        TryParseLevelXml(level);
        // In failed-test mode the cached config is overwritten with 0, so the change lasts until
        // another level is parsed.
        if (GameManager.isFailedTest)
        {
            levelConfigs[3] = 0;
        }
        return levelConfigs[3];
    }
    /// <summary>
    /// Returns a fixed card order chosen by how often the level has been played: play count 0 takes
    /// the first line, 1 the second, and so on. The line's braced text is split on commas, its
    /// first and last entries are dropped and zeros are skipped. Three or fewer entries, a missing
    /// file or too few lines give an empty list.
    /// </summary>
    List<int> GetLevelEditorData(int level)
    {

        List<int> cardIds = new List<int>();
        int playtimes = GetLevelPlayTimes(level);
        string content = null;
        if (GameManager.useUnEncrytGameData)
        {
            // Unlike the XML path this name is not zero-padded, so level 7 reads level7.txt.
            string levelPath = Application.dataPath + "/../Input/level" + level.ToString() + ".txt";
            if (File.Exists(levelPath))
            {
                FileStream fs = new FileStream(levelPath, FileMode.Open, FileAccess.Read);
                StreamReader re = new StreamReader(fs);
                content = re.ReadToEnd();
                re.Close();
                fs.Close();
            }
        }
        else
        {
            TextAsset level_config = Resources.Load("InputEn/level"+level) as TextAsset;
            if (level_config != null && level_config.text.Length > 0)
            {
                content= DataUtil.GetEncryptString(level_config.text);
            }
        }
        if (content != null)
        {
            string[] lines = content.Split(new char[] { '\n' });
            if (playtimes < lines.Length)
            {
                int openBrace = lines[playtimes].IndexOf('{');
                int closeBrace = lines[playtimes].IndexOf('}');
                if (openBrace >= 0 && closeBrace > 0)
                {
                    string bracedText = lines[playtimes].Substring(openBrace + 1 , closeBrace -1);
                    string[] entries = bracedText.Split(',');
                    if (entries.Length > 3)
                    {
                        for (int i = 1; i < entries.Length-1; i++)
                        {
                            int cardId = int.Parse(entries[i].Trim());
                            if (cardId != 0)
                            {
                                cardIds.Add(cardId);
                            }
                        }
                    }
                }
            }
        }
        return cardIds;
    }
    public void GenarateLevelData(int level)
    {
        TryParseLevelXml(level);

        List<int> rows = new List<int>();
        List<int> cols = new List<int>();
        // Flags 0–3 choose rows, which become card kinds, in the order 3, 1, 2, 4. Flags 4–16
        // choose columns, which become numbers 1–13. Flag 17 matches no case.
        for (int i = 0; i < 18; i++)
        {
            if (levelGens[i] == 1)
            {
                switch (i)
                {
                    case 0:
                        rows.Add(3);
                        break;
                    case 1:
                        rows.Add(1);
                        break;
                    case 2:
                        rows.Add(2);
                        break;
                    case 3:
                        rows.Add(4);
                        break;
                    case 4:
                        cols.Add(1);
                        break;
                    case 5:
                        cols.Add(2);
                        break;
                    case 6:
                        cols.Add(3);
                        break;
                    case 7:
                        cols.Add(4);
                        break;
                    case 8:
                        cols.Add(5);
                        break;
                    case 9:
                        cols.Add(6);
                        break;
                    case 10:
                        cols.Add(7);
                        break;
                    case 11:
                        cols.Add(8);
                        break;
                    case 12:
                        cols.Add(9);
                        break;
                    case 13:
                        cols.Add(10);
                        break;
                    case 14:
                        cols.Add(11);
                        break;
                    case 15:
                        cols.Add(12);
                        break;
                    case 16:
                        cols.Add(13);
                        break;
                    default:
                        break;
                }
            }
        }


        allowedCardIds = new List<int>();

        for (int i = 0; i < cols.Count; i++)
        {
            for (int j = 0; j < rows.Count; j++)
            {
                int col = cols[i];
                int row = rows[j];
                // Each chosen row and column pair gives one id; row 2 with column 1 gives (2 − 1)
                // * 13 + 1 = 14. Ids are added column by column.
                int index = (row - 1) * 13 + col;
                allowedCardIds.Add(index);
            }
        }

        // With no row flag or no column flag set the list is empty, and the integer division below
        // throws.
        int allowedCardCount = allowedCardIds.Count;
        int numberedTableCardCount = GetTableCardWithNumberCount(level);
        // Takes enough copies to cover the numbered table cards plus three, then one more copy. 28
        // table cards and 8 ids give 31 / 8 + 1 = 4 copies, a pool of 32.
        int copiesPerCard = (numberedTableCardCount + 3) / allowedCardCount + 1;
        // From level 145 on, StageData entry 13 plus one sets the copy count instead.
        if (level >= 145)
        {
            copiesPerCard = levelConfigs[13] + 1;
        }

        int totalCardsNum = copiesPerCard * allowedCardCount;
        // A PreData total replaces the size, and copies round up so the pool covers it. 30 cards
        // over 8 ids gives 3 remainder 6, so 4 copies, and only the first 30 of the 32 are dealt.
        if (preTotalCardCount > 0)
        {
            totalCardsNum = preTotalCardCount;
            copiesPerCard = totalCardsNum / allowedCardCount;
            if (totalCardsNum % allowedCardCount > 0)
            {
                copiesPerCard++;
            }
        }
        List<int> totalCards = new List<int>();
        for (int i = 0; i < copiesPerCard; i++)
        {
            for (int j = 0; j < allowedCardIds.Count; j++)
            {
                totalCards.Add(allowedCardIds[j]);
            }
        }
        bool useEditorOrder = false;
        List<int> cards = new List<int>();

        List<int> editList = GetLevelEditorData(level);
        // More than ten editor ids switch to the fixed order. It is used unshuffled, and its
        // length sets the deal instead of totalCardsNum.
        if (editList.Count > 10)
        {
            useEditorOrder = true;
        }
        if (useEditorOrder)
        {
            for (int i = 0; i < editList.Count; ++i)
            {
                cards.Add(editList[i]);
            }
        }
        else
        {
            for (int i = 0; i < totalCardsNum; i++)
            {
                cards.Add(totalCards[i]);
            }
        }
        if (!useEditorOrder)
        {
            for (int i = 0; i < totalCardsNum; i++)
            {
                // Integer Random.Range excludes its maximum, so each position swaps with itself or
                // a later one, which shuffles the whole deal.
                int target = Random.Range(i, totalCardsNum);
                int temp = cards[target];
                cards[target] = cards[i];
                cards[i] = temp;
            }
        }
        talbleCardList = new List<CardModel>();
        int rowCount = levelCards.GetLength(0);
        int cardscale = levelCards[0, 5];
        levelScale = 1.0f;
        // Header column 5 picks the card scale. Codes 0–6 step down from 1.0 by 0.05, codes above
        // 10 are a percentage (85 gives 0.85), and 7–10 keep 1.0.
        switch (cardscale)
        {
            case 0:
                levelScale = 1.0f;
                break;
            case 1:
                levelScale = 0.95f;
                break;
            case 2:
                levelScale = 0.9f;
                break;
            case 3:
                levelScale = 0.85f;
                break;
            case 4:
                levelScale = 0.8f;
                break;
            case 5:
                levelScale = 0.75f;
                break;
            case 6:
                levelScale = 0.7f;
                break;
            default:
                break;
        }
        if (cardscale > 10)
        {
            levelScale = cardscale / 100.0f;
        }
        int currentIndex = 0;
       

        // Rows between the header row and the last row are table cards.
        for (int i = 1; i < rowCount-1; i++)
        {
            // Column 4 gives x and column 3 gives y, shifted by 640 and 360, and column 5 gives
            // the angle. Every table card starts face down at the level scale.
            CardModel card = new CardModel()
            {
                angle = levelCards[i, 5],
                cardType = CardType.normal,
                pos = new Vector2(levelCards[i, 4] - 640, levelCards[i, 3] - 360),
                isFaceUp = false,
                scale = levelScale,
                location = CardLocation.Table,
            };
            card.leavesLayer = leavesLayer;
            int type = levelCards[i, 0];
            bool isNeedCardNumber = true;
            // The type sets an isTopsValid flag for special cards and decides whether the card
            // takes the next dealt id; types 0, 3, 6, 7, 8 and 9 take none.
            switch (type)
            {
                case 0: //背景牌
                    isNeedCardNumber = false;
                    break;
                case 1:
                    //正常牌
                    break;
                case 2:  //hole 题目有用 hole width 1,height 2 
                    card.isTopsValid[18] = true;
                    break;
                case 3:  //back card
                    card.isTopsValid[19] = true;
                    isNeedCardNumber = false;
                    break;
                case 4:// hole
                    card.isTopsValid[20] = true;
                    break;
                case 5:// hole
                    card.isTopsValid[21] = true;
                    break;
                case 6:// hole
                    card.isTopsValid[22] = true;
                    isNeedCardNumber = false;
                    break;
                case 7:
                    card.isTopsValid[23] = true;
                    isNeedCardNumber = false;
                    break;
                case 8:
                    card.isTopsValid[24] = true;
                    isNeedCardNumber = false;
                    break;
                case 9:
                    card.isTopsValid[25] = true;
                    isNeedCardNumber = false;
                    break;
                case 10:  //红包牌
                    break;
                case 11:// hole
                    card.isTopsValid[26] = true;
                    break;
                case 12:// hole
                    card.isTopsValid[27] = true;
                    break;
                case 13:// hole
                    card.isTopsValid[0] = true;
                    break;
                case 14:// hole
                    card.isTopsValid[9] = true;
                    break;
                case 15:// hole
                    card.isTopsValid[11] = true;
                    break;
                case 16:// hole
                    card.isTopsValid[10] = true;
                    break;
                case 17:// hole
                    card.isTopsValid[12] = true;
                    break;
                case 18:// hole
                    card.isTopsValid[13] = true;
                    break;
                default:
                    break;
            }
            if (isNeedCardNumber)
            {
                // Numbered table cards use up the deal in order, and id 53 makes a joker. A deal
                // shorter than the count of numbered table cards runs past the list and throws.
                card.number = cards[currentIndex] % 13;
                if (card.number == 0)
                {
                    card.number = 13;
                }
                card.cardKind = (CardKind)((cards[currentIndex]-1) / 13);
                if (cards[currentIndex] == 53)
                {
                    card.cardType = CardType.joker;
                }
                currentIndex++;  
            }
            talbleCardList.Add(card);
        }
        handCardList = new List<CardModel>();
        
        // Every id not placed on the table goes to the hand, in deal order.
        for (int i = currentIndex; i < cards.Count; i++)
        {
            CardModel card = new CardModel()
            {
                angle = 0,
                cardType = CardType.normal,
                number = cards[i] % 13 == 0 ? 13 : cards[i] % 13,
                cardKind = (CardKind)((cards[i]-1) / 13),
                scale = levelScale,
                location = CardLocation.Left,
            };
            // Ids 53, 54 and 55 give a joker, a red lucky card and a black lucky card; the lucky
            // cards get kind invalid and number -1.
            if (cards[i] == 53)
            {
                card.cardType = CardType.joker;
            }else if (cards[i] == 54)
            {
                card.cardType = CardType.LuckyRed;
                card.cardKind = CardKind.invalid;
                card.number = -1;
            }
            else if (cards[i] ==55)
            {
                card.cardType = CardType.LuckyBlack;
                card.cardKind = CardKind.invalid;
                card.number = -1;
            }
            // After level 7 each hand card gets a coin flip and then a 1 in 100 roll. The card
            // becomes black or red lucky, about 1 in 200 for each colour.
            if (level>7)
            {
                if (UnityEngine.Random.Range(0, 2) == 1)
                {
                    //扑克
                    if (UnityEngine.Random.Range(0, 100) == 99)
                    {
                        card.cardType = CardType.LuckyBlack;
                        card.cardKind = CardKind.invalid;
                        card.number = -1;
                    }
                }else if (UnityEngine.Random.Range(0, 100) == 99)
                {
                    card.cardType = CardType.LuckyRed;
                    card.cardKind = CardKind.invalid;
                    card.number = -1;
                }
            }
            handCardList.Add(card);
        }
        if (GameManager.isFailedTest)
        {
            // Failed-test mode removes from the front until only the last three hand cards remain.
            while (handCardList.Count > 3)
            {
                handCardList.RemoveAt(0);
            }
        }
        if (GameManager.isLogLevelData)
        {
            Debug.Log("totalCardsNum = " + totalCardsNum);
        }
        if (GameManager.isLogLevelData)
        {
            // Logs the deal as one braced, comma-separated line.
            string log = "{666,\t";
            for (int i = 0; i < cards.Count; i++)
            {
                log = log + cards[i] + ", ";
            }
            log += "},";
            Debug.Log(log);
        }

    }

    public bool GetDayFirstLose()
    {
        bool first = false;
        if (TimeManager.Instance.isNetworkTimeReady)
        {
            // True only when network time is ready and the stored lose date differs from today in
            // year or day of year. With nothing stored, both keys read 0, so the first check after
            // install is true.
            if (TimeManager.Instance.dateTime.Year != PlayerPrefs.GetInt("LeftLoseTimeYear") || TimeManager.Instance.dateTime.DayOfYear != PlayerPrefs.GetInt("LeftLoseTimeDayofYear"))
            {
                first = true;
            }
        }
        return first;

    }
    public void SetLeftLoseTime()
    {
        // Records today as the day a loss was counted, so GetDayFirstLose returns false for the
        // rest of that day.
        PlayerPrefs.SetInt("LeftLoseTimeYear", TimeManager.Instance.dateTime.Year);
        PlayerPrefs.SetInt("LeftLoseTimeDayofYear", TimeManager.Instance.dateTime.DayOfYear);
    }
}
