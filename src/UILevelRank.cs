/*
 * Fills the level leaderboard panel. It asks LevelRankModel for the table (calling
 * GetTopListLevels before and after loading the saved players) and reads userIndex from the model.
 * The user's own row is moved into the rankItems slot at that index. Rows above it get table entry
 * i and player i; rows below are shifted by one so the user's row takes a place without dropping
 * anyone. The scroll view is then tweened to bring the user's rank into view.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UILevelRank : UIBasePanel 
{
    public RankItem[] rankItems;

    public RankItem userItemInScroll;

    public Sprite[] frames;
    public Sprite[] avatars;

    public ScrollRect scrollRect;

    public override void OnEnter()
    {
        base.OnEnter();

        RefreshContent();
    }

    public override void RefreshContent()
    {
        base.RefreshContent();

        LevelRankModel model = BaseSingleton<LevelRankModel>.Instance;

        List<int> originalLevels = model.GetTopListLevels();

        List<GamePlayer> list = model.LevelRankListReserialize();

        List<int> topListLevels = model.GetTopListLevels();

        int userIndex = model.userIndex;

        // Rank is shown 1-based and the level as level + 1, matching the comparison in
        // GetTopListLevels.
        userItemInScroll.SetRank(userIndex + 1);
        userItemInScroll.SetLevelCount(UserLevelModel.Instance.level + 1);
        userItemInScroll.texName.text = UserLevelModel.Instance.Name;
        userItemInScroll.SetFrame(frames[UserLevelModel.Instance.level % frames.Length]);
        userItemInScroll.SetAvatar(avatars[UserLevelModel.Instance.level % avatars.Length]);

        userItemInScroll.gameObject.SetActive(true);

        // The user row is parented into its slot, and the loop below skips i == userIndex, so that
        // slot shows only the user.
        userItemInScroll.transform.SetParent(rankItems[userIndex].transform);
        userItemInScroll.transform.localPosition = Vector3.zero;

        float offsetPercentFirst = 0;
        float offsetPercent = 1;

        // Ranks 1-5 scroll to the top (1), ranks 46 and up to the bottom (0), others linearly.
        // Example: rank 16 gives (46 - 16) / 45 ≈ 0.667.
        if (userIndex + 1 < 6)
        {
            offsetPercent = 1;
        }
        else if (userIndex + 1 >= 46)
        {
            offsetPercent = 0;
        }
        else
        {
            offsetPercent = (46 - (userIndex + 1)) / 45f;
        }

        // Starts at the bottom and tweens to the target over 3 seconds.
        scrollRect.verticalNormalizedPosition = offsetPercentFirst;
        scrollRect.DONormalizedPos(new Vector2(0, offsetPercent), 3);

        for (int i = 0; i < topListLevels.Count; i++)
        {
            // Below the user, row i shows entry i - 1. Example: userIndex 15 makes row 16 show
            // rank 17 with levels[15] = 24 and player 15.
            if (i > userIndex)
            {
                rankItems[i].SetRank(i + 1);
                rankItems[i].SetLevelCount(originalLevels[i - 1]);
                rankItems[i].SetName(list[i - 1].nameIndex);

                int faceIndex = list[i - 1].frameIndex;
                rankItems[i].SetFrame(frames[faceIndex % frames.Length]);
                int iconIndex = list[i - 1].iconIndex;
                rankItems[i].SetAvatar(avatars[iconIndex]);
            }
            else if (i < userIndex)
            {
                rankItems[i].SetRank(i + 1);
                rankItems[i].SetLevelCount(originalLevels[i]);
                rankItems[i].SetName(list[i].nameIndex);

                int faceIndex = list[i].frameIndex;
                rankItems[i].SetFrame(frames[faceIndex % frames.Length]);
                int iconIndex = list[i].iconIndex;
                rankItems[i].SetAvatar(avatars[iconIndex]);
            }
        }
    }
}
