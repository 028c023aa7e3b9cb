/*
 * Drives one card's on-screen view from its CardModel. RefreshContent picks the joker, turnover,
 * lucky or normal layout, then fills sprites, toggles top items and sets rotation and scale. The
 * face-up methods animate the card side's Y rotation with DOTween and a fading shadow. Assigning
 * Model resets the leaf counter to the model's leavesLayer and starts a new undo stack, so it has
 * to happen before the other calls. Each leaf add or subtract pushes the old count for
 * TryUndoLeaves to restore. The IsSelect, IsGuide and Index setters drive the highlight, the guide
 * fade and the canvas sorting order, and IsOverlap tests the vertex markers of two cards against a
 * fixed box.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CardController : MonoBehaviour
{
    public Image imageBack;             public Image imageFront;
    public Image imageSelect;           public Image imageGuide;
    public Image imageShadow;
    public Image[] imageKind;           public Image[] imageNumbers;

    public GameObject objNormal;        public GameObject objNormalContent;
    public GameObject objJoker;         public GameObject objLucky;
    public Animator animatorLucky;      public Sprite[] spriteLuckys;
    public GameObject objTurnOver;
    public GameObject[] objTopItems;
    public RectTransform transformCardSide;
    public RectTransform[] transformVertexs;

    public Sprite[] spriteBacks;
    public Sprite[] spriteFronts;
    public Sprite[] spriteNumbers;
    public Sprite[] spriteKinds;
    public Sprite[] spriteLeaves;

    /// <summary>
    /// Draw order; the Index setter copies it into canvas.sortingOrder.
    /// </summary>
    int index = 0;
    bool isSelect = false;
    bool isGuide = false;
    /// <summary>
    /// Remaining leaf layers, kept between 0 and model.leavesLayer by TryAddLeaves and
    /// TrySubtractLeaves.
    /// </summary>
    int leftLeaves = 0;
    /// <summary>
    /// Undo history of leftLeaves. Each add or subtract pushes exactly once, so each TryUndoLeaves
    /// call reverts one of those calls.
    /// </summary>
    Stack<int> leavesStack = null;
    CardModel model = null;
    public Canvas canvas;

    public void RefreshContent()
    {
        // Face, back and content are reset first because the triangle branch below fades them to
        // alpha 0. Without this reset, a card that loses its triangle flag would stay invisible.
        imageFront.color = new Color(1, 1, 1, 1);
        imageBack.color = new Color(1, 1, 1, 1);
        objNormalContent.SetActive(true);

        if (Model.cardType == CardType.joker)
        {
            transformCardSide.gameObject.SetActive(true);
            objTurnOver.SetActive(false);
            objNormal.SetActive(false);
            objJoker.SetActive(true);
            objLucky.SetActive(false);
        }
        else if (Model.cardType == CardType.turnover)
        {
            objTurnOver.SetActive(true);
            transformCardSide.gameObject.SetActive(false);
            objNormal.SetActive(false);
            objJoker.SetActive(false);
            objLucky.SetActive(false);
        }
        else if (Model.cardType >= CardType.LuckyBlack && Model.cardType <= CardType.LuckyDiamond)
        {
            objTurnOver.SetActive(false);
            transformCardSide.gameObject.SetActive(true);
            objNormal.SetActive(false);
            objJoker.SetActive(false);
            switch (Model.cardType)
            {
                case CardType.LuckyBlack:
                case CardType.LuckySpade:
                case CardType.LuckyClub:
                    // Black, spade and club lucky cards share the first sprite and the red ones
                    // share the second. CheckShowLuckyAnimation later fires the trigger for the
                    // exact variant.
                    animatorLucky.GetComponent<Image>().sprite = spriteLuckys[0];
                    break;
                case CardType.LuckyRed:
                case CardType.LuckyHeart:
                case CardType.LuckyDiamond:
                    animatorLucky.GetComponent<Image>().sprite = spriteLuckys[1];
                    break;
                default:
                    break;
            }
            objLucky.SetActive(true);
        }
        else
        {
            transformCardSide.gameObject.SetActive(true);
            objTurnOver.SetActive(false);
            objNormal.SetActive(true);
            objJoker.SetActive(false);
            objLucky.SetActive(false);

            //Back & Front
            if (Model.cardType < CardType.LuckyBlack)
            {
                imageBack.sprite = spriteBacks[(int)Model.cardType];
                imageFront.sprite = spriteFronts[(int)Model.cardType];
            }
            else
            {
                imageBack.sprite = spriteBacks[0];
            }

            //卡面容器
            if (Model.cardKind != CardKind.invalid && Model.cardKind!= CardKind.joker)
            {
                imageKind[0].sprite = spriteKinds[(int)Model.cardKind];
                imageKind[1].sprite = spriteKinds[(int)Model.cardKind];
            }
            for (int i = 0; i < imageNumbers.Length; i++)
            {
                int colorIndex = 0;
                // Odd kind values select the second color block, which starts at index 13.
                // Example: an odd kind with number 5 gives 1 * 13 + 5 - 1 = 17, and an even kind
                // with number 1 gives index 0.
                if ((int)Model.cardKind % 2 == 1)
                    colorIndex = 1;
                // A negative number, such as the model's default -1, leaves the sprite unchanged,
                // but the image is still resized.
                if (Model.number >= 0)
                {
                    imageNumbers[i].sprite = spriteNumbers[colorIndex * 13 + Model.number - 1];
                }
                imageNumbers[i].SetNativeSize();
            }

            //top items
            for (int i = 0; i < Model.isTopsValid.Length; i++)
            {
                if (Model.isTopsValid[i])
                {
                    objTopItems[i].SetActive(true);
                }
                else
                {
                    objTopItems[i].SetActive(false);
                }
            }

            //隐藏正面
            if (Model.isTopsValid[(int)CardTop.TriangleLeft])
            {
                imageFront.color= new Color(1, 1, 1, 0);
                imageBack.color = new Color(1, 1, 1, 0);
                objNormalContent.SetActive(false);
            }
            if (Model.isTopsValid[(int)CardTop.TriangleRight])
            {
                imageFront.color = new Color(1, 1, 1, 0);
                imageBack.color = new Color(1, 1, 1, 0);
                objNormalContent.SetActive(false);
            }

            //藤叶牌特殊处理
            if (Model.isTopsValid[(int)CardTop.Leaves])
            {
                // Shows the sprite for the current count: for example, leftLeaves 2 uses
                // spriteLeaves[1]. At zero the leaves item is hidden even though its flag is still
                // set, overriding the loop above.
                if (leftLeaves > 0)
                {
                    objTopItems[(int)CardTop.Leaves].SetActive(true);
                    objTopItems[(int)CardTop.Leaves].GetComponent<Image>().sprite = spriteLeaves[leftLeaves - 1];
                    objTopItems[(int)CardTop.Leaves].GetComponent<Image>().SetNativeSize();
                }
                else
                {
                    objTopItems[(int)CardTop.Leaves].SetActive(false);
                }
            }
        }

        // Face-down is drawn by turning the card side 180 degrees around Y. The whole card is
        // rotated by -angle around Z in both cases.
        if (Model.isFaceUp)
        {
            transform.localEulerAngles = new Vector3(0, 0, -Model.angle);
            transformCardSide.localEulerAngles = new Vector3(0, 0, 0);
        }
        else
        {
            transform.localEulerAngles = new Vector3(0, 0, -Model.angle);
            transformCardSide.localEulerAngles = new Vector3(0, 180, 0);
        }

        //三角形只显示的问题
        if (Model.isTopsValid[(int)CardTop.TriangleLeft] || Model.isTopsValid[(int)CardTop.TriangleRight])
        {
            transform.localEulerAngles = new Vector3(0, 0, -Model.angle);
            transformCardSide.localEulerAngles = new Vector3(0, 0, 0);
        }
        if (Model.isTopsValid[(int)CardTop.LetterRedOpen] || Model.isTopsValid[(int)CardTop.LetterOpen])
        {
            transform.localEulerAngles = new Vector3(0, 0, -Model.angle);
            transformCardSide.localEulerAngles = new Vector3(0, 0, 0);
        }

        // Scale is a fixed base factor times the model's scale, so a model scale of 2 doubles the
        // base size.
        transform.localScale = Vector3.one * 0.8727273f * Model.scale;
        // Here the shadow simply follows selection; the flip animations switch it on and off
        // themselves.
        imageSelect.gameObject.SetActive(IsSelect);
        imageShadow.gameObject.SetActive(IsSelect);
        imageGuide.gameObject.SetActive(isGuide);
    }

    /// <summary>
    /// Reads the model position rather than the transform, so it can differ from
    /// transform.localPosition until ToEndPos or SetPos brings them in line.
    /// </summary>
    public Vector3 GetTapblePos()
    {
        return new Vector3(Model.pos.x, Model.pos.y, 0);
    }


    public void ToEndPos()
    {
        transform.localPosition = new Vector3(Model.pos.x, Model.pos.y, 0);
    }

    /// <summary>
    /// Keeps the transform and the model in step. The z value goes to the transform only, because
    /// the model's pos is 2D.
    /// </summary>
    public void SetPos(Vector3 pos)
    {
        transform.localPosition = pos;
        Model.pos.x = pos.x;
        Model.pos.y = pos.y;
    }

    public CardModel Model
    {
        // Assigning a model refills leftLeaves to the full leavesLayer and replaces the undo
        // stack. Reassigning even the same model therefore discards leaf undo history.
        set
        {
            model = value;
            leftLeaves = model.leavesLayer;
            leavesStack = new Stack<int>();
        }
        get
        {
            return model;
        }
    }



    /// <summary>
    /// A card carrying any of the spade, heart, club or diamond top items cannot be turned face up.
    /// </summary>
    public bool CanFaceUp()
    {
        bool isValid = true;
        if (Model.isTopsValid[(int)CardTop.Spade])
        {
            isValid = false;
        }
        if (Model.isTopsValid[(int)CardTop.Heart])
        {
            isValid = false;
        }
        if (Model.isTopsValid[(int)CardTop.Club])
        {
            isValid = false;
        }
        if (Model.isTopsValid[(int)CardTop.Diamond])
        {
            isValid = false;
        }
        return isValid;
    }

    public void SetFaceUp(bool isFaceUp)
    {
        Model.isFaceUp = isFaceUp;
    }

    /// <summary>
    /// Fires the animator trigger for a lucky card and returns its type. For any other type it
    /// returns CardType.normal, which lets callers tell whether an animation started.
    /// </summary>
    public CardType CheckShowLuckyAnimation()
    {
        CardType type = CardType.normal;
        if (Model.cardType >= CardType.LuckyBlack && Model.cardType <= CardType.LuckyDiamond)
        {
            type = Model.cardType;
            switch (Model.cardType)
            {
                case CardType.LuckyBlack:
                    animatorLucky.SetTrigger("Black");
                    break;
                case CardType.LuckyRed:
                    animatorLucky.SetTrigger("Red");
                    break;
                case CardType.LuckySpade:
                    animatorLucky.SetTrigger("Spade");
                    break;
                case CardType.LuckyHeart:
                    animatorLucky.SetTrigger("Heart");
                    break;
                case CardType.LuckyClub:
                    animatorLucky.SetTrigger("Club");
                    break;
                case CardType.LuckyDiamond:
                    animatorLucky.SetTrigger("Diamond");
                    break;
                default:
                    break;
            }
        }
        return type;
    }
    IEnumerator FaceUpCoroutine()
    {
        // Waits 0.3 s, plays the flip sound, then rotates the side back to 0 over 0.5 s. Meanwhile
        // the shadow fades out over 1/6 s after a 1/3 s delay.
        yield return new WaitForSeconds(0.3f);
        AudioManager.Instance.PlayEffect("flip_card");
        imageShadow.gameObject.SetActive(true);
        imageShadow.DOColor(new Color(1, 1, 1, 0), 1.00f / 6.00f).SetDelay(1.00f / 3.00f);
        // On completion the shadow is reset to opaque white and hidden, so the next flip starts
        // from a known state. The lucky animation plays only once the rotation has finished.
        transformCardSide.DOLocalRotate(new Vector3(0, 0, 0), 0.50f).SetDelay(0.01f).OnComplete(() =>
        {
            imageShadow.color = Color.white;
            imageShadow.gameObject.SetActive(false);
            CheckShowLuckyAnimation();
        }); ;
        // The shadow is centred, moved 0.1 world units down, and then grows from 70% to full size
        // over 1/6 s.
        imageShadow.transform.localPosition = Vector3.zero;
        imageShadow.transform.position = new Vector3(imageShadow.transform.position.x, imageShadow.transform.position.y - 0.1f, imageShadow.transform.position.z);
        imageShadow.transform.localScale = Vector3.one * 0.7f;
        imageShadow.transform.DOScale(Vector3.one, 1.00f / 6.00f).SetEase(Ease.OutSine);
    }

    /// <summary>
    /// Same face-up flip as FaceUpCoroutine but with no 0.3 s wait, no sound and a shorter 1/3 s
    /// rotation.
    /// </summary>
    public void RefreshFaceUpRightNow()
    {
        if (Model.isFaceUp)
        {
            // A side already at 0 degrees on Y is left alone.
            if(transformCardSide.localEulerAngles.y != 0)
            {
                imageShadow.gameObject.SetActive(true);
                imageShadow.DOColor(new Color(1, 1, 1, 0), 1.00f / 6.00f).SetDelay(1.00f / 6.00f);
                transformCardSide.DOLocalRotate(new Vector3(0, 0, 0), 1.00f / 3.00f).SetDelay(0.01f).OnComplete(() => {
                    imageShadow.color = Color.white;
                    imageShadow.gameObject.SetActive(false);
                    CheckShowLuckyAnimation();
                });
                 ;
                imageShadow.transform.localPosition = Vector3.zero;
                imageShadow.transform.position = new Vector3(imageShadow.transform.position.x, imageShadow.transform.position.y - 0.1f, imageShadow.transform.position.z);
                imageShadow.transform.localScale = Vector3.one * 0.7f;
                imageShadow.transform.DOScale(Vector3.one, 1.00f / 6.00f).SetEase(Ease.OutSine);
            }
        }
    }

    /// <summary>
    /// Returns true only when it starts the face-up coroutine. Turning face down and the early
    /// returns for triangle and open-letter cards all return false.
    /// </summary>
    public bool RefreshFaceUp()
    {
        bool isFaceUped = false;
        if (Model.isFaceUp)
        {
            if (transformCardSide.localEulerAngles.y != 0)
            {
                StartCoroutine(FaceUpCoroutine());
                isFaceUped = true;
            }
        }
        else
        {
            if (Model.isTopsValid[(int)CardTop.TriangleLeft])//the up triangle ,do not render back side
                return isFaceUped;
            if (Model.isTopsValid[(int)CardTop.TriangleRight])
                return isFaceUped;

            //风系3，信，特殊处理
            if (Model.isTopsValid[(int)CardTop.LetterRedOpen])
                return isFaceUped;
            if (Model.isTopsValid[(int)CardTop.LetterOpen])
                return isFaceUped;

            // Turning face down rotates the side to 180 on Y over 0.5 s while the shadow fades
            // over the same time. Unlike the face-up path, no sound or lucky animation follows.
            if (transformCardSide.localEulerAngles.y != 180)
            {
                imageShadow.gameObject.SetActive(true);
                imageShadow.DOColor(new Color(1, 1, 1, 0), 0.50f);
                transformCardSide.DOLocalRotate(new Vector3(0, 180, 0), 0.50f).SetDelay(0.01f).OnComplete(() => {
                    imageShadow.color = Color.white;
                    imageShadow.gameObject.SetActive(false);
                });
                 ;
                imageShadow.transform.localPosition = Vector3.zero;
                imageShadow.transform.position = new Vector3(imageShadow.transform.position.x, imageShadow.transform.position.y - 0.1f, imageShadow.transform.position.z);
                imageShadow.transform.localScale = Vector3.one * 0.7f;
                imageShadow.transform.DOScale(Vector3.one, 1.00f / 6.00f).SetEase(Ease.OutSine);
            }
        }
        return isFaceUped;
    }

    /// <summary>
    /// Triangle, open-letter and vine cards are never selectable. A leaves card becomes selectable
    /// only once leftLeaves reaches 0.
    /// </summary>
    public bool IsSelectable()
    {
        bool isSelectable = true;
        if (Model.isTopsValid[(int)CardTop.TriangleLeft])  //the up triangle
            isSelectable = false;
        if (Model.isTopsValid[(int)CardTop.TriangleRight])
            isSelectable = false;

        //风系3，信
        if (Model.isTopsValid[(int)CardTop.LetterOpen])
            isSelectable = false;
        if (Model.isTopsValid[(int)CardTop.LetterRedOpen])
            isSelectable = false;

        //special藤
        if (Model.isTopsValid[(int)CardTop.VineGreen])
            isSelectable = false;
        if (Model.isTopsValid[(int)CardTop.VineRed])
            isSelectable = false;
        if (Model.isTopsValid[(int)CardTop.Leaves])
        {
            if (leftLeaves > 0)
                isSelectable = false;
        }

        return isSelectable;
    }

    /// <summary>
    /// Moves each of one card's five vertex markers under the parent of the other card's matching
    /// marker, reads its local position, then moves it back. The cards overlap when any marker lies
    /// within x -56..56 and y -79..79 in the other card's frame.
    /// </summary>
    public bool IsOverlap(CardController cardCompare)
    {
        bool isOverlaped = false;
        for (int i = 0; i < 5; i++)
        {
            Transform parentOriginal = cardCompare.transformVertexs[i].parent;
            // SetParent keeps the world position by default, so localPosition now gives the vertex
            // in the other frame. Restoring the original parent right after leaves the compared
            // card's layout as it was.
            cardCompare.transformVertexs[i].SetParent(transformVertexs[i].parent);
            float x = cardCompare.transformVertexs[i].localPosition.x;
            float y = cardCompare.transformVertexs[i].localPosition.y;

            if (x >= -56 && x <= 56 && y >= -79 && y <= 79)
            {
                isOverlaped = true;
            }
            cardCompare.transformVertexs[i].SetParent(parentOriginal);

            if (isOverlaped)
                break;
        }

        // The reverse pass catches the case where no vertex of the other card falls inside this
        // one, for example when this card sits inside the other.
        if (!isOverlaped)
        {
            for (int i = 0; i < 5; i++)
            {
                Transform parentOriginal = transformVertexs[i].parent;
                transformVertexs[i].SetParent(cardCompare.transformVertexs[i].parent);
                float x = transformVertexs[i].localPosition.x;
                float y = transformVertexs[i].localPosition.y;

                if (x >= -56 && x <= 56 && y >= -79 && y <= 79)
                {
                    isOverlaped = true;
                }
                transformVertexs[i].SetParent(parentOriginal);

                if (isOverlaped)
                    break;
            }
        }

        return isOverlaped;
    }

    public void TryAddLeaves()
    {
        if (Model.isTopsValid[(int)CardTop.Leaves])
        {
            // The old count is pushed before the limit check, so a call at the maximum still
            // records an undo step holding the same value.
            leavesStack.Push(leftLeaves);
            if (leftLeaves < Model.leavesLayer)
            {
                leftLeaves++;
                RefreshContent();
            }
        }
    }

    public void TrySubtractLeaves()
    {
        if (Model.isTopsValid[(int)CardTop.Leaves])
        {
            // As in TryAddLeaves, the count is pushed even at zero, so there is always one undo
            // step per call.
            leavesStack.Push(leftLeaves);
            if (leftLeaves > 0)
            {
                leftLeaves--;
                RefreshContent();
            }
        }
    }

    /// <summary>
    /// Restores the count from before the latest add or subtract; with an empty stack nothing
    /// changes.
    /// </summary>
    public void TryUndoLeaves()
    {
        if (Model.isTopsValid[(int)CardTop.Leaves] && leavesStack.Count>0)
        {
            leftLeaves = leavesStack.Pop();
            RefreshContent();
        }
    }

    /// <summary>
    /// Unlike the IsSelect setter, this kills running tweens on the card side and snaps it to its
    /// rest position and scale with no animation.
    /// </summary>
    public void UnselectRightNow()
    {
        isSelect = false;
        transformCardSide.DOKill();
        transformCardSide.localScale = Vector3.one;
        transformCardSide.localPosition = new Vector3(0, 0, 0);
        imageSelect.gameObject.SetActive(IsSelect);
        imageShadow.gameObject.SetActive(IsSelect);
    }

    /// <summary>
    /// Clears the bandage flag at once, plays the Spine clip "animation1" once, and redraws after
    /// 0.5 s, which is when the bandage item gets hidden.
    /// </summary>
    public void RemoveBandage()
    {
        model.isTopsValid[(int)CardTop.Bandage] = false;
        Spine.Unity.SkeletonGraphic spine = objTopItems[(int)CardTop.Bandage].transform.GetChild(0).GetComponent<Spine.Unity.SkeletonGraphic>();
        spine.AnimationState.SetAnimation(0, "animation1", false);
        Invoke("RefreshContent", 0.5f);
    }

    /// <summary>
    /// Sets the flag and loops the clip "animation" but does not call RefreshContent, so the
    /// bandage item's active state changes only on the next refresh.
    /// </summary>
    public void RestoreBandage()
    {
        model.isTopsValid[(int)CardTop.Bandage] = true;
        Spine.Unity.SkeletonGraphic spine = objTopItems[(int)CardTop.Bandage].transform.GetChild(0).GetComponent<Spine.Unity.SkeletonGraphic>();
        spine.AnimationState.SetAnimation(0, "animation", true);
    }

    public bool IsSelect
    {
        get
        {
            return isSelect;
        }
        set
        {
            isSelect = value;
            imageSelect.gameObject.SetActive(IsSelect);
            imageShadow.gameObject.SetActive(IsSelect);
            // Selecting snaps the side to rest, then lifts it 10 units and scales it to 1.1 over
            // 1/3 s, while the shadow drops 0.2 world units and grows from 70%. Deselecting eases
            // back over the same time.
            if (isSelect)
            {
                transformCardSide.localPosition = new Vector3(0, 0, 0);
                transformCardSide.localScale = Vector3.one;
                transformCardSide.DOLocalMove(new Vector3(0, 10, 0), 1.00f / 3.00f).SetEase(Ease.OutSine);
                transformCardSide.DOScale(Vector3.one * 1.1f, 1.00f / 3.00f).SetEase(Ease.OutSine);
                imageShadow.transform.localPosition = Vector3.zero;
                imageShadow.transform.position = new Vector3(imageShadow.transform.position.x, imageShadow.transform.position.y - 0.2f, imageShadow.transform.position.z);
                imageShadow.transform.localScale = Vector3.one * 0.7f;
                imageShadow.transform.DOScale(Vector3.one, 1.00f / 3.00f).SetEase(Ease.OutSine);
            }
            else
            {
                transformCardSide.DOLocalMove(new Vector3(0, 0, 0), 1.00f / 3.00f).SetEase(Ease.OutSine);
                transformCardSide.DOScale(Vector3.one, 1.00f / 3.00f).SetEase(Ease.OutSine);
            }
        }
    }

    public bool IsGuide
    {
        get
        {
            return isGuide;
        }
        set
        {
            isGuide = value;
            // Fades the guide in from alpha 0 over 0.5 s. DOKill stops a fade-out that is still
            // running, so that fade-out's completion cannot deactivate the guide afterwards.
            if (isGuide)
            {
                imageGuide.gameObject.SetActive(true);
                imageGuide.DOKill();
                imageGuide.color = new Color(1, 1, 1, 0);
                imageGuide.DOColor(new Color(1, 1, 1, 1), 0.5f);
            }
            else
            {
                // Killing first means an earlier fade-in cannot overwrite this fade-out. The
                // object is deactivated only when the fade-out completes.
                imageGuide.DOKill();
                imageGuide.DOColor(new Color(1, 1, 1, 0), 0.5f).OnComplete(() =>
                {
                   imageGuide.gameObject.SetActive(false);
                });
            }
        }
    }

    public int Index
    {
        get
        {
            return index;
        }
        set
        {
            // Sorting order equals the index, so a card with a higher index draws above lower ones
            // where their canvases overlap.
            index = value;
            canvas.sortingOrder = index;
        }
    }

    /// <summary>
    /// 霓光卡当做普通卡使用，先考虑红牌的情况
    /// </summary>
    /// <returns></returns>
    public bool IsRedCard()
    {
        // Only the normal type counts; every other type returns false whatever its kind.
        bool isRed = false;
        if (model.cardType == CardType.normal)
        {
            if (model.cardKind == CardKind.heart || model.cardKind == CardKind.diamond)
                isRed = true;
        }
        return isRed;
    }

    public bool IsBlackCard()
    {
        // Like IsRedCard, returns true only for normal spades and clubs.
        bool isBlack = false;
        if (model.cardType == CardType.normal)
        {
            if (model.cardKind == CardKind.spade || model.cardKind == CardKind.club)
                isBlack = true;
        }
        return isBlack;
    }
}
