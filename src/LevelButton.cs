/*
 * Level map button. ShowButtonState hides the button when the index is outside 1..levelIndexMax,
 * sets the label and the open or closed sprite, and shows one star object per earned star. The
 * CollectStar coroutine pops the earned stars out from the button centre in reverse order.
 * StarFlyAni clones a star with a trail effect, flies it to a world position and, when it arrives,
 * adds one star to StarChestModel.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class LevelButton : MonoBehaviour
{


    public int levelIndex;
    public Text levelIndexText;
    public Image levelButtonImage;
    public Sprite[] levelButtonSprite;
    public GameObject[] levelButtonStar;
    Vector3[] starPos = new Vector3[] { new Vector3(-40, 49.7f, 0), new Vector3(0, 66.5f, 0), new Vector3(40, 49.7f, 0) };

    public void ShowButtonState()
    {
        gameObject.SetActive(!(levelIndex < 1 || levelIndex > BaseSingleton<LevelDataManager>.Instance.levelIndexMax));
        levelIndexText.text = levelIndex.ToString();
        // The second call runs after this one and overrides it, so the open state shown comes from
        // LevelMap.openedMaxLevel.
        ShowButtonState(BaseSingleton<LevelDataManager>.Instance.IsLevelUnlock(levelIndex));
        ShowButtonState(levelIndex <= LevelMap.openedMaxLevel);
        for (int i = 0; i < levelButtonStar.Length; i++)
        {
            // Star i shows when i is below the earned count; with 2 stars, stars 0 and 1 show.
            levelButtonStar[i].SetActive(i < BaseSingleton<LevelDataManager>.Instance.GetLevelStarCount(levelIndex));
        }
    }
    public void ShowLevelPanel()
    {
        MonoSingleton<LevelMap>.Instance.mapUIInterface.ShowUIPlay(levelIndex);
    }
    public void ShowButtonState(bool isOpen)
    {

        // isCurrentLevel is fixed to false, so an open button uses sprite 1 and a closed one uses
        // sprite 0.
        var isCurrentLevel = false;
        if (isOpen)
        {
            GetComponent<Button>().enabled = true;
            levelButtonImage.sprite = levelButtonSprite[1 + (isCurrentLevel ? 2 : 0)];
        }
        else
        {
            GetComponent<Button>().enabled = false;
            levelButtonImage.sprite = levelButtonSprite[0 + (isCurrentLevel ? 2 : 0)];
        }
    }
    public IEnumerator CollectStar(Vector3 pos)
    {
        // Every star starts collapsed at the centre so the tweens below grow and move it from
        // there.
        for (int i = 0; i < levelButtonStar.Length; i++)
        {
            levelButtonStar[i].transform.localScale = Vector3.zero;
            levelButtonStar[i].transform.localPosition = Vector3.zero;
        }
        float showStarAniTime = .5f;
        yield return new WaitForSeconds(0.2f);
        for (int i = 0; i < BaseSingleton<LevelDataManager>.Instance.GetLevelStarCount(levelIndex); i++)
        {
            // Delays run in reverse: with 3 stars, star 0 waits 0.6s, star 1 waits 0.3s and star 2
            // starts at once.
            var delay = (BaseSingleton<LevelDataManager>.Instance.GetLevelStarCount(levelIndex) - 1 - i) * 0.3f;
            levelButtonStar[i].transform.DOScale(Vector3.one * 0.2f, showStarAniTime / 2).Play().SetDelay(delay);
            levelButtonStar[i].transform.DOLocalMove(starPos[i], showStarAniTime).SetEase(Ease.OutBack).Play().SetDelay(delay).OnStart(() =>
            {
                AudioManager.Instance.PlayEffect("LevelShowStar");
            });

        }
        // With 3 stars this waits 0.5-0.2+0.9=1.2s, which covers the longest delay plus its tween.
        yield return new WaitForSeconds(showStarAniTime - 0.2f + 0.3f * BaseSingleton<LevelDataManager>.Instance.GetLevelStarCount(levelIndex));
        for (int i = BaseSingleton<LevelDataManager>.Instance.GetLevelStarCount(levelIndex) - 1; i >= 0; i--)
        {
        }

        yield return new WaitForSeconds(1f);
    }
    /// <summary>
    /// Timeline: a 0.2s local move, then a 0.8s world move, so the star lands at 1.0s and is
    /// counted then. The fade ends at 1.2s, when the clone is destroyed; the trail effect is
    /// destroyed at 1s.
    /// </summary>
    private void StarFlyAni(int index, Vector3 pos)
    {
        GameObject greenStar = Instantiate(levelButtonStar[index]);
        GameObject ef = Instantiate(Resources.Load<GameObject>("MapEffect/StarTrial"));
        ef.transform.SetParent(greenStar.transform);
        ef.transform.localPosition = Vector3.zero;
        ef.gameObject.SetActive(true);
        Destroy(ef, 1f);
        greenStar.gameObject.SetActive(true);
        greenStar.transform.SetParent(levelButtonStar[index].transform);
        greenStar.transform.localScale = Vector3.one;
        greenStar.transform.localPosition = Vector3.zero;
        // An override-sorting Canvas with order 10 draws the flying star above its siblings.
        greenStar.AddComponent<Canvas>().overrideSorting = true;
        greenStar.GetComponent<Canvas>().sortingOrder = 10;
        greenStar.transform.DOScale(Vector3.one * 2.5f, .25f).Play();
        greenStar.GetComponent<Image>().DOFade(0, 0.2f).Play().SetDelay(1f);
        greenStar.transform.DOLocalMove(new Vector3(-150, -150, 0), .2f).Play();
        greenStar.transform.DOMove(pos, .8f).Play().SetDelay(.2f).SetEase(Ease.InQuad).Play().OnComplete(() =>
        {
            BaseSingleton<StarChestModel>.Instance.AddOneStar();

            // Only indices 0 to 2 play a collect sound.
            switch (index)
            {
                case 0: AudioManager.Instance.PlayEffect("LevelStarCollect1"); break;
                case 1: AudioManager.Instance.PlayEffect("LevelStarCollect2"); break;
                case 2: AudioManager.Instance.PlayEffect("LevelStarCollect3"); break;
                default: break;
            }
        });
        Destroy(greenStar, 1.2f);
    }
}
