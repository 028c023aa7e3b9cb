/*
 * Runs one round of a card-matching solitaire in Unity. On enable it builds table cards and a
 * face-down left draw stack from the level data, then a coroutine adds booster cards before input
 * opens. Update turns taps into raycasts. A tap on the top left card draws it onto reserve pile 0.
 * A tap on a table card or the reserve top goes through DoSelect, which pairs cards by equal
 * number, joker or suit-slot merge. Cards move between tableCards, leftCards, reserveCards and
 * matchedCards, and Undo reverses the records pushed onto SolitaireMatchUndo. CanGameResponse
 * gates all input while animations run.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// Owns the four card lists for the round and ties input, DOTween animation, scoring, quests, hints
/// and undo together.
/// </summary>
public class SolitaireMatch : MonoSingleton<SolitaireMatch>
{

	public Transform rootTable;
	public Transform rootLeft;
	/// <summary>
	/// Only indices 0 and 1 are used; index 0 is the live reserve pile whose last card is tappable,
	/// and index 1 is reached only when undo returns a Reserve2 card.
	/// </summary>
	public Transform [] rootReserves;//预留 0 底牌 [1] 底牌
	public Transform rootMatched;

	/// <summary>
	/// Left stack slot i sits at x = start.x - i * 10, so slot 0 is here and each deeper card is 10
	/// units further left.
	/// </summary>
	public Transform transformLeftStartPos;
	/// <summary>
	/// Parallel to rootReserves: entry k is where cards of reserve pile k come to rest.
	/// </summary>
	public Transform[] transformReservesStartPoss;
	public Transform transformMatchEndPos;

	public SolitareMatchScore solitareMatchScore;

	public Image guideMask;//遮罩

	public Button buttonCatchAll;

	private LevelDataManager levelDataMngr;
	/// <summary>
	/// Reads always go to the shared BaseSingleton&lt;LevelDataManager&gt; instance.
	/// </summary>
	public LevelDataManager LevelDataMngr {
		get {
			return BaseSingleton<LevelDataManager>.Instance;
		}
		set {
			levelDataMngr = value;
		}
	}

	/// <summary>
	/// Cards still on the table, in creation order followed by later Adds; hint, game-end and lucky
	/// searches walk it in this order.
	/// </summary>
	private List<CardController>tableCards;
	/// <summary>
	/// Draw stack; index 0 is the top card that gets drawn, and its Index is kept as 200 minus the
	/// list position.
	/// </summary>
	private List<CardController>leftCards;
	/// <summary>
	/// Each list's last element is the top card of that pile and the only one that can be selected.
	/// </summary>
	private List<CardController>[] reserveCards;//2个底牌
	/// <summary>
	/// Matched cards in match order; undo of a match reads the last entry to find the card to send
	/// back.
	/// </summary>
	private List<CardController>matchedCards;


	/// <summary>
	/// First card of a pending pair; null when nothing is selected.
	/// </summary>
	private CardController currentSelectCard;


	/// <summary>
	/// Cleared while fireworks run so CheckGuide shows nothing in the middle of the bombing.
	/// </summary>
	private bool canTip = true;

	/// <summary>
	/// Reset on every action; CheckTips shows a hint once the idle time since this moment passes
	/// its threshold.
	/// </summary>
	private System.DateTime lastAcionTime;

	/// <summary>
	/// Makes sure the win animation starts only once, whichever path empties the table first.
	/// </summary>
	private bool isFinish;

	private bool canGameResponse = true;

	/// <summary>
	/// Setting this also toggles buttonCatchAll the other way: the button is shown and interactable
	/// while the game is busy and hidden while it responds.
	/// </summary>
	public bool CanGameResponse {
		get {
			return canGameResponse;
		}
		set {
			canGameResponse = value;
			if (canGameResponse) {
				buttonCatchAll.interactable = false;
				buttonCatchAll.gameObject.SetActive (false);
			} else {
				buttonCatchAll.interactable = true;
				buttonCatchAll.gameObject.SetActive(true);
			}
		}
	}
	void OnEnable ()
	{
		isFinish = false;
		SystemPorting.EnterLevel (LevelDataManager.Instance.CurrentLevel);
		// Input stays blocked until AddPreBoostersCoroutine finishes adding booster cards.
		CanGameResponse = false;
		LevelDataMngr.GenarateLevelData (LevelDataManager.Instance.CurrentLevel);
		LevelDataMngr.AddOneLevelPlayTimes (LevelDataManager.Instance.CurrentLevel);

		bool isUserJoker = BoosterModel.Instance.IsChecked (BoosterType.AddJoker);
		bool isUserAdd3 = BoosterModel.Instance.IsChecked (BoosterType.Add3Cards);

		// An unlimited-time booster turns the flag on even if it was not checked, and the count
		// change below is still called for it.
		if (BoosterModel.Instance.GetUnlimitedLeftTime(BoosterType.AddJoker) > 0) {
			isUserJoker = true;
		}

		if (BoosterModel.Instance.GetUnlimitedLeftTime(BoosterType.Add3Cards) > 0) {
			isUserAdd3 = true;
		}

		if (isUserJoker) {
			BoosterModel.Instance.ChangeCount (BoosterType.AddJoker, -1, true);
		}
		if (isUserAdd3) {
			BoosterModel.Instance.ChangeCount (BoosterType.Add3Cards, -1, true);
		}
			

	
		int count = LevelDataMngr.talbleCardList.Count;
		tableCards = new List<CardController> ();
		leftCards = new List<CardController> ();
		reserveCards = new List<CardController>[2];
		reserveCards [0] = new List<CardController> ();
		reserveCards [1] = new List<CardController> ();
		matchedCards = new List<CardController> ();
		SolitaireMatchUndo.Init ();
		ScoreAddModel.Instance.Reset ();
		for (int i = 0; i < count; i++) {
			// Each table card's Index is its position in the level list, and a higher Index means
			// the card lies on top; tap picking and IsTableCardTapable depend on this.
			GameObject cardGo = Instantiate (Resources.Load ("CardSolitaireMatch")) as GameObject;
			cardGo.transform.SetParent (rootTable, false);
			cardGo.name = "CardMatch";
			CardController cardController = cardGo.GetComponent<CardController> ();
			cardController.Model = LevelDataMngr.talbleCardList [i];
			cardController.Index = i;
			cardController.ToEndPos ();

			cardController.RefreshContent ();

			tableCards.Add (cardController);

		}

		for (int i = 0; i < LevelDataMngr.handCardList.Count; i++) {
			GameObject cardGo = Instantiate (Resources.Load ("CardSolitaireMatch")) as GameObject;
			cardGo.transform.SetParent (rootLeft, false);
			cardGo.name = "CardSolitaireMatch";
			// Moving each later hand card to sibling 0 draws it beneath the earlier ones, matching
			// the falling Index: three hand cards get Index 200, 199 and 198 and x offsets 0, -10
			// and -20.
			cardGo.transform.SetSiblingIndex (0);
			CardController cardController = cardGo.GetComponent<CardController> ();
			cardController.Model = LevelDataMngr.handCardList [i];
			cardController.Index = 200 - i;
			cardController.Model.isFaceUp = false;
			cardController.transform.localPosition = new Vector3 (transformLeftStartPos.localPosition.x - i * 10,
				transformLeftStartPos.localPosition.y, 0);
			cardController.RefreshContent ();
			leftCards.Add (cardController);
		}

		// Both the checked booster and an unlimited booster add one turnover each, so a level
		// value of 2 can become 4.
		int turnOverCount = LevelDataManager.Instance.GetLevelToTalTurnCount (LevelDataManager.Instance.CurrentLevel);
		if (BoosterModel.Instance.IsChecked (BoosterType.Turnover)) {
			turnOverCount ++;
			BoosterModel.Instance.ChangeCount(BoosterType.Turnover,-1, true);
		}

		if (BoosterModel.Instance.GetUnlimitedLeftTime (BoosterType.Turnover) > 0) {
			turnOverCount ++;
		}

		StartCoroutine (AddPreBoostersCoroutine (isUserJoker, isUserAdd3, turnOverCount));

		lastAcionTime = System.DateTime.Now;
		// Table cards flip after 0.6 s, and the guide check runs 2 s after this call.
		StartCoroutine (RefreshFaceUp (0.6f));
		guideMask.gameObject.SetActive (false);
	}

	private void CheckGuide ()
	{
		// Runs only while guide steps remain and fireworks are not in progress. It fades a black
		// mask to alpha 0.5 and moves the hinted cards to the "Guide" sorting layer so they draw
		// above the mask.
		if (LevelDataManager.Instance.guidSteps > 0 && canTip) {
			HideTips ();
			FindTipsCards ();
			if (tipsCards.Count > 0)
			{
				//显示黑色遮罩 
				guideMask.gameObject.SetActive (true);
				guideMask.color = new Color (0, 0, 0, 0);
				guideMask.DOKill ();
				guideMask.DOColor (new Color (0, 0, 0, 0.5f), 0.5f);
				Debug.Log("show Mask");
			}

			for (int i = 0; i < tipsCards.Count; i++) {
				CardController card = tipsCards [i];
				card.IsGuide = true;
				card.canvas.sortingLayerName = "Guide";
				//添加手指
				GameObject cardGuideGo = Instantiate (Resources.Load ("CardGuide")) as GameObject;
				cardGuideGo.transform.SetParent (card.imageGuide.transform, false);
				cardGuideGo.name = "CardGuide";
				// Counter-rotates the finger by the card's z angle so it stays upright on a tilted
				// card.
				cardGuideGo.transform.localEulerAngles = new Vector3 (0, 0, -card.transform.localEulerAngles.z);
				Image imgFinger = cardGuideGo.transform.Find ("Image").GetComponent<Image> ();
				imgFinger.color = new Color (1, 1, 1, 0);
				imgFinger.DOColor(new Color(1,1,1,1),0.3f);
			}
		}
	}

	private void CheckFinishOneStepGuide ()
	{
		// Decrements on every call, even when no guide is active, so the value can drop below
		// zero; hint code treats any value at or below zero as guide finished.
		LevelDataManager.Instance.guidSteps--;
		if (LevelDataManager.Instance.guidSteps > 0) {
			//进行下一步
			Invoke ("CheckGuide", 0.8f);
		}
	}

	private void HideTips ()
	{
		// Finger removal is instant for a left-stack card and a 0.2 s fade for others. tipsCards
		// is set to null here, so callers must run FindTipsCards before reading its Count.
		if (tipsCards != null && tipsCards.Count > 0) {
			foreach (CardController card in tipsCards) {
				card.IsGuide = false;
				card.canvas.sortingLayerName = "SolitaireMatch";
				//找到guide .
				Transform guide = card.imageGuide.transform.Find ("CardGuide");
				if (guide != null) {
					if (card.Model.location == CardLocation.Left) {
						Destroy (guide.gameObject);
					} else {
						Image imgFinger = guide.Find ("Image").GetComponent<Image> ();
						imgFinger.DOColor (new Color (1, 1, 1, 0), 0.2f);
						Destroy (guide.gameObject, 0.2f);
					} 
				}
			}
			tipsCards = null;
		}
			

		if (guideMask.gameObject.activeSelf) {
			Debug.Log("hide Mask");
			// DOKill stops a fade-in still running so the fade-out is not overridden; the mask is
			// disabled only when the fade-out ends.
			guideMask.DOKill ();
			guideMask.DOColor (new Color (0, 0, 0, 0), 0.5f).OnComplete(() => {
				guideMask.gameObject.SetActive(false);
			});
		}
	}



	/// <summary>
	/// Null after HideTips. After FindTipsCards it holds two cards for a pair, one for the left
	/// stack top, or none.
	/// </summary>
	List<CardController> tipsCards;

	private List<CardController> FindTipsCards ()
	{
		// Candidates are kept in parallel lists: types[k] describes the pair cards[2k] and
		// cards[2k+1]. Four passes add kind-fill pairs on the table, kind-fill pairs of a table
		// card with the reserve top, number or joker pairs on the table, and then table card with
		// reserve top.
		tipsCards = new List<CardController> ();
		List<MatchType> types = new List<MatchType> ();
		List<CardController> cards = new List<CardController> ();
		//技能卡
		for (int i = 0; i < tableCards.Count; i++) {
			for (int j = i + 1; j < tableCards.Count; j++) {
				if (tableCards [i].IsSelectable() && tableCards [j].IsSelectable() &&
					tableCards [i].Model.isFaceUp && tableCards [j].Model.isFaceUp) {
					if (IsTwoCardKindFillable (tableCards [i], tableCards [j])) {
						types.Add (MatchType.FillKind);
						cards.Add (tableCards [i]);
						cards.Add (tableCards [j]);
					}
				}
			}
		}
		for (int i = 0; i < tableCards.Count; i++) {
			if (reserveCards [0].Count > 0) {
				int count = reserveCards [0].Count;
				// The reserve top is not checked for face-up because cards are set face up as they
				// land on the reserve pile.
				if (tableCards [i].IsSelectable() && reserveCards [0] [count - 1].IsSelectable() &&
					tableCards [i].Model.isFaceUp) {
					if (IsTwoCardKindFillable (tableCards [i], reserveCards [0] [count - 1])) {
						types.Add (MatchType.FillKind);
						cards.Add (tableCards [i]);
						cards.Add (reserveCards [0] [count - 1]);
					}
				}
			}
		}

		//牌桌上两张牌
		for (int i = 0; i < tableCards.Count; i++) {
			for (int j = i + 1; j < tableCards.Count; j++) {
				if (tableCards [i].IsSelectable() && tableCards [j].IsSelectable() &&
					tableCards [i].Model.isFaceUp && tableCards [j].Model.isFaceUp) {
					if (IsTwoCardsMatchable (tableCards [i], tableCards [j])) {
						// Number and joker pairs get their hint rank from ScoreAddModel, and
						// kind-fill pairs are always ranked FillKind.
						MatchType matchType = ScoreAddModel.GetMatchType (tableCards [i].Model.cardKind, tableCards [j].Model.cardKind);
						types.Add (matchType);
						cards.Add (tableCards [i]);
						cards.Add (tableCards [j]);
					}
				}
			}
		}

		//牌桌的一张牌和底牌
		for (int i = 0; i < tableCards.Count; i++) {
			if (reserveCards [0].Count > 0) {
				int count = reserveCards [0].Count;
				if (tableCards [i].IsSelectable() && reserveCards [0] [count - 1].IsSelectable() &&
					tableCards [i].Model.isFaceUp) {
					if (IsTwoCardsMatchable (tableCards [i], reserveCards [0] [count - 1])) {
						MatchType matchType = ScoreAddModel.GetMatchType (tableCards [i].Model.cardKind, reserveCards [0] [count - 1].Model.cardKind);
						types.Add (matchType);
						cards.Add (tableCards [i]);
						cards.Add (reserveCards [0] [count - 1]);
					}
				}
			}
		}	

		if (types.Count > 0) {
			//找到牌型最大的card ,放在tipsCards 中
			int maxMatchType = -1;
			// The comparison is strict, so the earliest pair wins a tie: if the types cast to 2, 5
			// and 5, k = 1 is chosen and cards[2] and cards[3] are hinted.
			int maxCardIndex = -1;
			for (int i = 0; i < types.Count; i++) {
				if ((int)types [i] > maxMatchType) {
					maxMatchType = (int)types [i];
					maxCardIndex = i;
				}
			}
			if (maxCardIndex >= 0) {
				tipsCards.Add (cards [2 * maxCardIndex]);
				tipsCards.Add (cards [2 * maxCardIndex + 1]);
			} 
		} 

		// With no pair found, drawing is hinted instead; an empty left stack leaves the list
		// empty.
		if (tipsCards.Count == 0) {
			//从左边抽牌						
			if (leftCards.Count > 0) {
				tipsCards.Add (leftCards [0]);
			}
		}

		return tipsCards;
	}


	//游戏结束
	private void CheckGameEnd ()
	{
		//1先发左边的牌,如果没有,检查桌子上的
		bool gameEnd = true;
		// The game is stuck only when the left stack is empty, the table is not empty, and no
		// selectable face-up table pair or table/reserve-top pair matches by number or joker.
		// Kind-fill merges are not checked here.
		if (leftCards.Count > 0) {
			gameEnd = false;
		}
		// An empty table is left to the win path in MoveToMatched and the other finish checks.
		if (tableCards.Count == 0) {
			gameEnd = false;
		}
		for (int i = 0; i < tableCards.Count; i++) {
			if (!gameEnd) {
				break;
			}
			for (int j = i + 1; j < tableCards.Count; j++) {
				if (tableCards [i].IsSelectable() && tableCards [j].IsSelectable() &&
					tableCards [i].Model.isFaceUp && tableCards [j].Model.isFaceUp) {
					if (IsTwoCardsMatchable (tableCards [i], tableCards [j])) {
						gameEnd = false;
						break;
					}
				}
			}
		}
		//桌面上的第一张牌和1号底牌是否能匹配
		for (int i = 0; i < tableCards.Count; i++) {
			if (!gameEnd) {
				break;
			}
			if (reserveCards [0].Count > 0) {
				int count = reserveCards [0].Count;
				if (tableCards [i].IsSelectable() && reserveCards [0] [count - 1].IsSelectable() &&
					tableCards [i].Model.isFaceUp) {
					if (IsTwoCardsMatchable (tableCards [i], reserveCards [0] [count - 1])) {
						gameEnd = false;
					}
				}
			}
		}

		if (gameEnd) {
			//弹窗
			if (tableCards.Count <= 3) {
				// With three or fewer cards left the panel gets a few-cards variant together with
				// the count; otherwise it is opened as a lost life.
				UIAddMoves.doubleCheckType = DoubleCheckType.LeftFewCards;
				UIAddMoves.leftCards = tableCards.Count;
			} else {
				UIAddMoves.doubleCheckType = DoubleCheckType.LoseALife;
			}
			BaseSingleton<UIManager>.Instance.OpenPanel (UIPanelType.UIAddMoves);
		}
	}

	private IEnumerator AddPreBoostersCoroutine (bool isUserJoker, bool isUserAdd3, int turnOverCount)
	{
		// Order: a 1 s pause, then the joker and the three extra cards, each awaited in turn. The
		// turnover coroutine is not awaited; instead the wait below covers it, for example 3
		// turnovers give 0.8 s. A final 0.3 s passes before input is enabled.
		yield return new WaitForSeconds (1);
		if (isUserJoker) {
			yield return StartCoroutine (AddJokerToLeftCardsCoroutine ());
		}
		if (isUserAdd3) {
			yield return StartCoroutine (AddCardsToLeftCardsCoroutine (3));
		}

		if (turnOverCount > 0) {
			StartCoroutine (AddTurnOverToLeftCardsCoroutine (turnOverCount));
		}
		if (turnOverCount > 0) {
			yield return new WaitForSeconds (turnOverCount * 0.1f + 0.5f);
		}

		yield return new WaitForSeconds (0.3f);
		CanGameResponse = true;
	}

	private IEnumerator AddJokerToLeftCardsCoroutine ()
	{
		yield return new WaitForSeconds (0.1f);
		// Unity's integer Range excludes the upper bound, so the joker lands in slots 0 to Count-1
		// and never at the bottom; with an empty stack the slot is 0.
		int insertPos = Random.Range (0, leftCards.Count);
		//生成 joker的卡牌
		GameObject cardGo = Instantiate (Resources.Load ("CardSolitaireMatch")) as GameObject;
		cardGo.transform.SetParent (rootLeft, false);
		cardGo.name = "CardSolitaireMatch";
		GameObject cardBackLight = Instantiate (Resources.Load ("CardBackLight")) as GameObject;
		cardBackLight.transform.SetParent (cardGo.transform, false);
		cardBackLight.name = "CardBackLight";
		CardModel cardMode = new CardModel () {
			angle = 0,
			cardType = CardType.joker,
			cardKind = CardKind.joker,
			location = CardLocation.Left,
		};
		cardMode.scale = LevelDataMngr.levelScale;
		CardController cardController = cardGo.GetComponent<CardController> ();
		cardController.Model = cardMode;
		cardController.Model.isFaceUp = true;
		cardController.transform.localPosition = new Vector3 (0, 100, 0);
		cardController.RefreshContent ();
		Debug.Log ("insertPos =" + insertPos);
		// Cards from the insert slot down slide one slot left to make room before the joker is
		// inserted into the list.
		for (int i = insertPos; i < leftCards.Count; i++) {
			leftCards [i].transform.DOLocalMove (new Vector3 (transformLeftStartPos.localPosition.x - (i + 1) * 10,
				transformLeftStartPos.localPosition.y, 0), 0.33333334f);
		}

		leftCards.Insert (insertPos, cardController);
		// Keeps draw order matching list order: with 5 cards and insertPos 2 the stack grows to 6,
		// the joker gets sibling 3, Index 198 and final x = start.x - 20.
		cardGo.transform.SetSiblingIndex (leftCards.Count - 1 - insertPos);
		for (int i = 0; i < leftCards.Count; i++) {
			leftCards [i].Index = 200 - i;

		}

		cardController.transform.localScale = Vector3.zero;
		// The same resting scale factor is applied to the joker added to the reserve pile.
		cardController.transform.DOScale (Vector3.one * 0.8727273f * LevelDataMngr.levelScale, 0.8333333f).SetEase (Ease.OutBack); 

		yield return new WaitForSeconds (1f);
		cardBackLight.GetComponent<Image> ().DOColor (new Color (1, 1, 1, 0), 0.5f);
		// Rotating the card side to 180 on y is the face-down pose the other moves into the left
		// stack also use.
		cardController.transformCardSide.DOLocalRotate (new Vector3 (0, 180f, 0), 0.2f);
		Vector3 endPos = new Vector3 (transformLeftStartPos.localPosition.x - insertPos * 10,
			transformLeftStartPos.localPosition.y, 0);
		cardController.transform.DOLocalMove (endPos, 0.5f).OnComplete (() => {
			cardBackLight.SetActive(false);
			Destroy(cardBackLight);
		});

	}


	public IEnumerator AddCardsToLeftCardsCoroutine (int count)
	{
		// Appends count cards taken from LevelDataManager.GetCardFromPair to the bottom of the
		// left stack, face down, entering from 150 units past the left screen edge with a full
		// spin, 0.1 s apart, and calls SolitaireMatchUndo.Clear after the last one.
		yield return new WaitForSeconds (0.1f);
		for (int j = 0; j < count; j++) {
			GameObject cardGo = Instantiate (Resources.Load ("CardSolitaireMatch")) as GameObject;
			cardGo.transform.SetParent (rootLeft, false);
			cardGo.name = "CardSolitaireMatch";
			CardModel cardMode = LevelDataManager.Instance.GetCardFromPair ();
			CardController cardController = cardGo.GetComponent<CardController> ();
			cardController.Model = cardMode;
			cardController.Model.isFaceUp = false;
			cardController.transform.localPosition = new Vector3 (-Screen.width / 2 - 150,
				transformLeftStartPos.localPosition.y, 0);
			cardController.RefreshContent ();
			leftCards.Add (cardController);
			cardGo.transform.SetSiblingIndex (leftCards.Count - 1);
			for (int i = 0; i < leftCards.Count; i++) {
				leftCards [i].Index = 200 - i;
			}

			cardController.transform.localEulerAngles = new Vector3 (0, 0, 0);
			cardController.transform.DOLocalRotate (new Vector3 (0, 0, 360), 0.5f, RotateMode.LocalAxisAdd);
			Vector3 endPos = new Vector3 (transformLeftStartPos.localPosition.x - (leftCards.Count - 1) * 10,
				transformLeftStartPos.localPosition.y, 0);
			cardController.transform.DOLocalMove (endPos, 0.5f).OnComplete (() => {

			});
			yield return new WaitForSeconds (0.1f);
		}

		SolitaireMatchUndo.Clear ();
	}

	private IEnumerator AddTurnOverToLeftCardsCoroutine (int count)
	{
		// Same entrance as the extra-card booster, but each model is a turnover card with only
		// type, angle, location and scale set; these act as triggers when drawn.
		yield return new WaitForSeconds (0.1f);
		for (int j = 0; j < count; j++) {
			GameObject cardGo = Instantiate (Resources.Load ("CardSolitaireMatch")) as GameObject;
			cardGo.transform.SetParent (rootLeft, false);
			cardGo.name = "CardSolitaireMatch";
			CardModel cardMode = new CardModel () {
				angle = 0,
				cardType = CardType.turnover,
				location = CardLocation.Left
			};
			cardMode.scale =  LevelDataManager.Instance.levelScale;
			CardController cardController = cardGo.GetComponent<CardController> ();
			cardController.Model = cardMode;
			cardController.Model.isFaceUp = false;
			cardController.transform.localPosition = new Vector3 (-Screen.width / 2 - 150,
				transformLeftStartPos.localPosition.y, 0);
			cardController.RefreshContent ();
			leftCards.Add (cardController);
			cardGo.transform.SetSiblingIndex (leftCards.Count - 1);
			for (int i = 0; i < leftCards.Count; i++) {
				leftCards [i].Index = 200 - i;
			}

			cardController.transform.localEulerAngles = new Vector3 (0, 0, 0);
			cardController.transform.DOLocalRotate (new Vector3 (0, 0, 360), 0.5f, RotateMode.LocalAxisAdd);
			Vector3 endPos = new Vector3 (transformLeftStartPos.localPosition.x - (leftCards.Count - 1) * 10,
				transformLeftStartPos.localPosition.y, 0);
			cardController.transform.DOLocalMove (endPos, 0.5f).OnComplete (() => {

			});
			yield return new WaitForSeconds (0.1f);
		}

	}


	private IEnumerator ReserverCardsToLeftCardsCoroutine ()
	{
		yield return new WaitForSeconds (0.1f);
		// Runs after a turnover card is drawn: every reserve card goes back onto the front of the
		// left stack in its old order, so reserve index i becomes left index i and the bottom of
		// the reserve becomes the new top.
		if (currentSelectCard != null && currentSelectCard.Model.location == CardLocation.Reserve1) {
			currentSelectCard.UnselectRightNow ();
			currentSelectCard = null;
		}
		CanGameResponse = false;

		int reserveCount = reserveCards [0].Count;
		for (int i = reserveCount - 1; i >= 0; i--) {
			CardController cardController = reserveCards [0] [i];		
			cardController.canvas.sortingOrder = cardController.Index;
			cardController.transform.SetParent (rootLeft, false);
			Vector3 endPos = new Vector3 (transformLeftStartPos.localPosition.x - i * 10,
				transformLeftStartPos.localPosition.y, 0);
			// The stagger starts with the top reserve card: with 3 cards, index 2 waits 0.2 s,
			// index 1 waits 0.27 s and index 0 waits 0.34 s.
			cardController.transform.DOLocalJump (endPos, 20, 1, 0.33333334f).SetDelay ((reserveCount - 1 - i) * 0.07f + 0.2f).OnComplete (() => {
				AudioManager.Instance.PlayEffect ("Setcard");
			});

			cardController.transformCardSide.DOLocalRotate(new Vector3(0,180,0),1/6f).SetDelay ((reserveCount - 1 - i) * 0.07f);
			cardController.Model.location = CardLocation.Left;
		}

		// Existing left cards slide by the number of returned cards; with 3 returned, old slot 0
		// moves to x = start.x - 30.
		for (int i = 0; i < leftCards.Count; i++) {
			leftCards [i].transform.DOLocalMove (new Vector3 (transformLeftStartPos.localPosition.x - (i + reserveCount) * 10,
				transformLeftStartPos.localPosition.y, 0), 0.33333334f);

		}

		// Inserting at the front from last to first keeps the reserve order in the new list.
		for (int i = reserveCount - 1; i >= 0; i--) {	
			leftCards.Insert (0, reserveCards [0] [i]);
		}
		// The predicate is true for every element, so this empties reserve pile 0.
		reserveCards [0].RemoveAll(((it) => {
			return reserveCards[0].Contains(it);
		}));

		// Waits past the last jump, for example 0.33 + 0.21 + 0.2 = 0.74 s for three cards, before
		// renumbering Index, reopening input and allowing undo.
		yield return new WaitForSeconds (0.33f + reserveCount * 0.07f + 0.2f);
		for (int i = 0; i < leftCards.Count; i++) {
			leftCards [i].Index = 200 - i;
		}
		CanGameResponse = true;
		SolitaireMatchUndo.CanDoUndo = true;
		CheckGameEnd ();
	}


	private void TableCardToToLeftCards (CardController cardController)
	{	
		// Puts a table card face down at slot 0 of the left stack: the other cards shift one slot,
		// sibling Count-1 draws it on top, and renumbering gives it Index 200. Its location
		// switches to Left only when the 0.2 s rotation ends.
		int startIndex = 0;
		tableCards.Remove (cardController);
		cardController.Model.isFaceUp = false;
		cardController.UnselectRightNow ();
		for (int i = startIndex; i < leftCards.Count; i++) {
			leftCards [i].transform.DOLocalMove (new Vector3 (transformLeftStartPos.localPosition.x - (i + 1) * 10,
				transformLeftStartPos.localPosition.y, 0), 0.33333334f);

		}
		leftCards.Insert (startIndex, cardController);
		cardController.transform.SetParent (rootLeft, false);
		cardController.transform.SetSiblingIndex (leftCards.Count - 1- startIndex);
		for (int i = 0; i < leftCards.Count; i++) {
			leftCards [i].Index = 200 - i;
		}
		cardController.transform.DOLocalRotate (new Vector3 (0, 0, 0), 0.2f).OnComplete (() => {
			cardController.Model.location = CardLocation.Left;
		});
		cardController.transformCardSide.DOLocalRotate (new Vector3 (0, 180, 0), 0.3f);
		Vector3 endPos = new Vector3 (transformLeftStartPos.localPosition.x - startIndex * 10,
			transformLeftStartPos.localPosition.y, 0);
		cardController.transform.DOLocalMove (endPos, 0.5f).OnComplete (() => {

		});
		NotifyQuestCardedRemoveTable(cardController);
	}

	private void LeftCardsGobackToTable (CardController cardController)
	{
		// Reverses TableCardToToLeftCards for undo. The shift loop starts at 1, so the card is
		// expected to be at leftCards[0]. Both lists are changed only when the 0.333 s flip
		// completes.
		cardController.transform.SetParent (rootTable, false);

		cardController.transform.DOLocalMove (cardController.Model.pos, 0.33333334f);

		cardController.transformCardSide.DOLocalRotate (new Vector3 (0, 0, 0), 0.33333334f).OnComplete (() => {
			cardController.Model.location = CardLocation.Table;
			cardController.Model.isFaceUp = true;
			cardController.canvas.sortingOrder = cardController.Index;
			tableCards.Add (cardController);
			leftCards.Remove (cardController);
		});

		for (int i = 1; i < leftCards.Count; i++) {
			leftCards [i].transform.DOLocalMove (new Vector3 (transformLeftStartPos.localPosition.x - (i-1) * 10,
				transformLeftStartPos.localPosition.y, 0), 0.33333334f);

		}
	}

	//单个炸弹
	private IEnumerator BombTableCard (CardController cardController, GameObject fireworkPrefab, GameObject bombPrefab)
	{
		// Bombs one table card after a 0.5 s delay that lets the firework reach it. The card
		// leaves the table, every top is stripped, and it is sent face down to the left stack and
		// scored.
		yield return new WaitForSeconds (0.5f);
		tableCards.Remove (cardController);
		RefreshFaceUpRightNow ();
		// Letter flags are read before the tops are cleared so the letter effects still fire after
		// the bomb.
		bool letter = cardController.Model.isTopsValid [(int)CardTop.Letter];
		bool letterRed = cardController.Model.isTopsValid [(int)CardTop.LetterRed];
		//播放动画,删除 Model 和Ui ,移动 Model 和 UI
		if (cardController.Model.isTopsValid [(int)CardTop.Bandage]) {
			cardController.RemoveBandage ();//清空绷带             
		}
		if (cardController.Model.isTopsValid [(int)CardTop.VineGreenCrown]) {
			cardController.Model.isTopsValid [(int)CardTop.VineGreenCrown] = false;
			cardController.RefreshContent ();
		}

		if (cardController.Model.isTopsValid [(int)CardTop.VineRedCrown]) {
			cardController.Model.isTopsValid [(int)CardTop.VineRedCrown] = false;
			cardController.RefreshContent ();
		}

		if (cardController.Model.isTopsValid [(int)CardTop.Letter]) {
			cardController.Model.isTopsValid [(int)CardTop.Letter] = false;
			cardController.RefreshContent ();
		}

		if (cardController.Model.isTopsValid [(int)CardTop.LetterRed]) {
			cardController.Model.isTopsValid [(int)CardTop.LetterRed] = false;
			cardController.RefreshContent ();
		}
		if (cardController.Model.isTopsValid [(int)CardTop.Leaves]) {
			cardController.Model.isTopsValid [(int)CardTop.Leaves] = false;
			cardController.RefreshContent ();
		}

		AudioManager.Instance.PlayEffect ("firework_bomb");
		GameObject fireworkBomb = Instantiate<GameObject> (bombPrefab);
		fireworkBomb.transform.SetParent (cardController.transform);
		fireworkBomb.transform.localPosition = Vector3.zero;
		fireworkBomb.transform.localScale = Vector3.one;
		// Assigning parent keeps the world position, so the blast stays where the card was while
		// the card flies off.
		fireworkBomb.transform.parent = cardController.transform.parent;
		Destroy (fireworkBomb, 1.0f);
		yield return new WaitForSeconds (0.1f);
		TableCardToToLeftCards (cardController);
		// The second kind is derived: an underlying value of 1 gives (1 + 6) % 4 = 3, and 3 gives
		// 1.
		solitareMatchScore.AddScore (cardController.Model.cardKind, 
			(CardKind)(((int)cardController.Model.cardKind + 6) % 4), cardController.transform.localPosition);

		if (letter) {
			RemoveOneLetterFromTable ();
		}

		if (letterRed) {
			RemoveOneLetterRedFromTable ();
		}
		CheckVineRemove ();
	}

	private IEnumerator LuckyRedBlackCoroutine (CardType type)
	{
		
		// Blocks input and removes the lucky card, which is the reserve top just drawn, while it
		// floats up and fades.
		CanGameResponse = false;
		AudioManager.Instance.PlayEffect ("lukcy");
		yield return new WaitForSeconds (0.5f);
		HideTips ();

		CardController card = reserveCards [0] [reserveCards [0].Count - 1];
		reserveCards [0].Remove (card);
		Destroy (card.gameObject, 0.5f);
		card.transform.DOLocalMoveY (card.transform.localPosition.y + 50f, 1.0f).SetEase (Ease.OutCubic);
		card.objLucky.transform.GetChild (0).GetComponent<Image> ().DOFade (0, 1.0f).SetEase (Ease.OutCubic);
		card.objLucky.transform.GetChild (0).GetChild (0).GetChild (0).GetComponent<Image> ().DOFade (0, 1.0f).SetEase (Ease.OutCubic);
		card.objLucky.transform.GetChild (0).GetChild (0).GetChild (1).GetComponent<Image> ().DOFade (0, 1.0f).SetEase (Ease.OutCubic);
		bool haveFind = false;
		// Each pass takes the first selectable face-up card of the requested colour, waits 0.2 s
		// and rescans from the start because the list changed; it stops when a full pass finds
		// none. No face-up refresh runs inside the loop.
		do {
			haveFind = false;
			for (int i = 0; i < tableCards.Count; i++) {
				if (tableCards [i].IsSelectable() && tableCards [i].Model.isFaceUp) {
					if (tableCards [i].IsRedCard () && type == CardType.LuckyRed) {
						TableCardToToLeftCards (tableCards [i]);
						haveFind = true;
						break;
					}else if(tableCards [i].IsBlackCard () && type == CardType.LuckyBlack){
						TableCardToToLeftCards (tableCards [i]);
						haveFind = true;
						break;
					}
				}

			}
			if (haveFind) {
				yield return new WaitForSeconds (0.2f);
			}
		} while(haveFind);

		// Afterward the table is refreshed, undo is cleared, input reopens, triangles are merged
		// and the win is checked.
		RefreshFaceUpRightNow ();
		SolitaireMatchUndo.Clear ();
		CanGameResponse = true;
		CheckTriangleMerge ();
		if (tableCards.Count == 0 && !isFinish) {
			isFinish = true;
			StartCoroutine (DoFinishAnimation ());
		}
	}
	//使用炸弹所有牌
	public IEnumerator UseFireworks (Transform startPos, GameObject fireworkPrefab, GameObject bombPrefab)
	{
		// At most 5 cards are bombed in total over at most 5 passes; count is never reset, so the
		// cap covers all passes together. Triangle, letter, kind-fill and vine cards are skipped.
		int count = 0;

		canTip = false;//防止引导
		CanGameResponse = false;
		HideTips ();
		int maxTimes = 5;
		do {
			for (int i = tableCards.Count - 1; i >= 0; i--) {
				if (tableCards [i].Model.isFaceUp && !tableCards[i].Model.IsTriangle() && !tableCards[i].Model.IsLetter() && 
					!tableCards[i].Model.IsKindFillCard() && !tableCards[i].Model.IsVine()) {
					AudioManager.Instance.PlayEffect ("fireworks");

					GameObject firework = Instantiate<GameObject> (fireworkPrefab);
					firework.transform.SetParent (startPos.parent);
					firework.transform.localPosition = startPos.localPosition;
					firework.transform.localScale = Vector3.one;
					// Vector3.Angle is unsigned between 0 and 180: a target straight below the
					// start gives 0 and a rotation of 180, and one straight above gives 0
					// rotation.
					float angle = Vector3.Angle (startPos.localPosition - tableCards [i].transform.localPosition, Vector3.up);
					firework.transform.localEulerAngles = new Vector3 (0, 0, 180 - angle);
					firework.transform.DOLocalMove (tableCards [i].transform.localPosition, 0.5f).OnComplete (() => {
					});
					firework.transform.DOScale (0, 0.1f).SetDelay (0.4f);
					// BombTableCard removes the card only after its own 0.5 s wait, so the list is
					// unchanged while this pass continues.
					StartCoroutine (BombTableCard (tableCards [i], fireworkPrefab, bombPrefab));
					Destroy (firework, 0.61f);
					count++;
					yield return new WaitForSeconds (0.2f);
				}
				if (count == 5) {
					break;
				}
			}
			if (count > 0) {
				yield return new WaitForSeconds (0.3f);
			}
			maxTimes--;
		} while(tableCards.Count > 0 && count < 5 && maxTimes > 0);

		//整个桌子刷新一遍

		if (count > 0) {
			yield return new WaitForSeconds (0.6f);
			StartCoroutine (RefreshTableFaceUp (0f));
			CheckTriangleMerge ();
			canTip = true;
			CanGameResponse = true;
			if (tableCards.Count == 0 && !isFinish) {
				isFinish = true;
				StartCoroutine (DoFinishAnimation ());
			}
			SolitaireMatchUndo.Clear ();
		} else {
			// If nothing could be bombed the booster is handed back with a +1 change and input
			// reopens.
			BoosterModel.Instance.ChangeCount (BoosterType.Fireworks, 1, true);
			canTip = true;
			CanGameResponse = true;
		}
	}

	//使用Joker
	public void AddJokerToReserveCards (Vector3 startPos)
	{
		// Clears any selection, then flies a new joker from startPos with a 720-degree spin to the
		// reserve position. It joins reserveCards[0] only when the move completes, with a
		// sortingOrder above the existing pile. Index 200 makes it win tap picking.
		if (currentSelectCard != null) {
			currentSelectCard.UnselectRightNow ();
			currentSelectCard = null;
		}
		GameObject cardGo = Instantiate (Resources.Load ("CardSolitaireMatch")) as GameObject;
		cardGo.transform.SetParent (rootReserves[0], false);
		cardGo.name = "CardSolitaireMatch";
		CardModel cardMode = new CardModel () {
			angle = 0,
			cardType = CardType.joker,
			cardKind = CardKind.joker,
			location = CardLocation.Reserve1,
		};
		cardMode.scale = LevelDataManager.Instance.levelScale;
		CardController cardController = cardGo.GetComponent<CardController> ();
		cardController.Model = cardMode;
		cardController.Index = 200;
		cardController.Model.isFaceUp = true;
		cardController.transform.localPosition = startPos;
		cardController.RefreshContent ();
		cardController.transform.localScale = Vector3.zero;
		cardController.transform.DOScale (Vector3.one * 0.8727273f *LevelDataMngr.levelScale, 0.8333333f).SetEase(Ease.OutBack); 



		Vector3 endPos = transformReservesStartPoss[0].localPosition;
		cardController.transform.DOLocalRotate (new Vector3 (0, 0, 720), 0.5f, RotateMode.LocalAxisAdd);
		cardController.transform.DOLocalMove (endPos, 0.5f).OnComplete (() => {
			cardController.canvas.sortingOrder = reserveCards [0].Count + 1;
			reserveCards [0].Add (cardController);
			transformReservesStartPoss[0].SetAsLastSibling();

		});   

	}

	private IEnumerator RefreshFaceUp (float waitTime)
	{
		//从顶层开始刷新
		StartCoroutine(RefreshTableFaceUp (waitTime));

		yield return new WaitForSeconds (2);
		CheckGuide ();
	}

	private void RefreshFaceUpRightNow(){
		// The face-up state of every card is decided in a first pass and applied in a second, so
		// every decision sees the same full table.
		for (int i = 0; i < tableCards.Count; i++) {
			if (IsTableCardTapable (tableCards [i])) {
				tableCards [i].SetFaceUp (true);
			} else {
				tableCards [i].SetFaceUp (false);
			}
		}

		for (int i = 0; i < tableCards.Count; i++) {
			tableCards [i].RefreshFaceUpRightNow ();
		}
	}

	/// <summary>
	/// Same decision as RefreshFaceUpRightNow, but animated: it pauses 0.12 s after each card whose
	/// RefreshFaceUp returns true, which makes the flips cascade.
	/// </summary>
	private IEnumerator RefreshTableFaceUp (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		int faceUpCount = 0;
		for (int i = 0; i < tableCards.Count; i++) {
			if (IsTableCardTapable (tableCards [i])) {
				tableCards [i].SetFaceUp (true);
				faceUpCount++;
			} else {
				tableCards [i].SetFaceUp (false);
			}
		}

		for (int i = 0; i < tableCards.Count; i++) {
			if(tableCards [i].RefreshFaceUp ()){
				yield return new WaitForSeconds (0.12f);
			}
		}
	}

	//叠成三角形
	private IEnumerator MergeToTriangleCards (CardController upper,CardController lower)
	{
		// The lower card slides onto the upper one; on completion the upper card loses its
		// TriangleLeft top and the lower card is hidden. The 0.52 s wait outlasts the 0.5 s slide
		// so removal happens after hiding.
		lower.transform.SetAsLastSibling ();
		lower.transform.DOLocalMove (upper.transform.localPosition, 0.5f).SetEase (Ease.Linear).OnComplete (() => {
			upper.Model.isTopsValid [(int)CardTop.TriangleLeft] = false;
			upper.RefreshContent ();//更新显示 这里更新了width
			lower.gameObject.SetActive (false);
		});
		yield return new WaitForSeconds (0.52f);
		tableCards.Remove (lower);
		StartCoroutine (RefreshTableFaceUp (0f));
	}

	private void CheckTriangleMerge ()
	{
		// Only tappable cards count. Lists are filled from the highest table position down and
		// paired in order: uppers at [7, 3] and lowers at [5] give one merge of card 7 with card
		// 5.
		List<int> upperIndexList = new List<int> ();
		List<int> lowerIndexList = new List<int> ();
		for (int i = tableCards.Count - 1; i >= 0; i--) {
			if (IsTableCardTapable (tableCards [i])) {
				if (tableCards [i].Model.isTopsValid [(int)CardTop.TriangleLeft]) {
					upperIndexList.Add (i);
				}
				if (tableCards [i].Model.isTopsValid [(int)CardTop.TriangleRight]) {
					lowerIndexList.Add (i);
				}			
			}
		}

		if (upperIndexList.Count > 0 && lowerIndexList.Count > 0) {
			int mergeCount = Mathf.Min (upperIndexList.Count, lowerIndexList.Count);
			for (int i = 0; i < mergeCount; i++) {
				int lowerIndex = lowerIndexList [i];
				int upperIndex = upperIndexList [i];
				StartCoroutine (MergeToTriangleCards (tableCards [upperIndex],tableCards [lowerIndex]));
				// A TriangleMerge record is pushed only when earlier records exist; its undo
				// chains into the record below it.
				if (SolitaireMatchUndo.undoStack.Count > 0) {
					SolitaireMatchUndo undo = new SolitaireMatchUndo (UserAction.TriangleMerge);
					undo.listCards.Add (tableCards [lowerIndex]);
					undo.listCards.Add (tableCards [upperIndex]);
					SolitaireMatchUndo.Push (undo);
				}
			}
			//延时加入
			Invoke("CheckTriangleMerge",0.55f);
		}
	}

	//从牌桌去除一个底牌
	private void RemoveOneLetterFromTable ()
	{
		// Clears only the first LetterOpen top found, once per call, and records it; undoing
		// restores it and then carries on into the next record.
		for (int i = 0; i < tableCards.Count; i++) {
			if (tableCards [i].Model.isTopsValid [(int)CardTop.LetterOpen]) {
				tableCards [i].Model.isTopsValid [(int)CardTop.LetterOpen] = false;
				tableCards [i].RefreshContent ();
				SolitaireMatchUndo undo = new SolitaireMatchUndo (UserAction.LetterOpen);
				undo.listCards.Add (tableCards [i]);
				SolitaireMatchUndo.Push (undo);	
				break;
			}
		}
	}
	//从牌桌去除一个底牌
	private void RemoveOneLetterRedFromTable ()
	{
		for (int i = 0; i < tableCards.Count; i++) {
			if (tableCards [i].Model.isTopsValid [(int)CardTop.LetterRedOpen]) {
				tableCards [i].Model.isTopsValid [(int)CardTop.LetterRedOpen] = false;
				tableCards [i].RefreshContent ();
				SolitaireMatchUndo undo = new SolitaireMatchUndo (UserAction.LetterRedOpen);
				undo.listCards.Add (tableCards [i]);
				SolitaireMatchUndo.Push (undo);	
				break;
			}
		}
	}

	//检查Vine
	private void CheckVineRemove ()
	{
		// Vines of a colour are cleared from every table card as soon as no crown of that colour
		// is left on the table. One record lists every cleared card so undo can restore them
		// together.
		bool bHasGreenCrown = false;
		bool bHasGreenVine = false;
		bool bHasRedCrown = false;
		bool bHasRedVine = false;
		//检查牌桌上是否有绿冠/
		for (int i = 0; i < tableCards.Count; i++) {
			if (tableCards [i].Model.isTopsValid [(int)CardTop.VineGreenCrown]) {
				bHasGreenCrown = true;	
			}
			if (tableCards [i].Model.isTopsValid [(int)CardTop.VineGreen]) {
				bHasGreenVine = true;	
			}
			if (tableCards [i].Model.isTopsValid [(int)CardTop.VineRedCrown]) {
				bHasRedCrown = true;	
			}
			if (tableCards [i].Model.isTopsValid [(int)CardTop.VineRed]) {
				bHasRedVine = true;	
			}
		}
		//移除绿色藤蔓
		if (!bHasGreenCrown && bHasGreenVine) {
			SolitaireMatchUndo undo = new SolitaireMatchUndo (UserAction.VineGreenRemove);
			for (int i = 0; i < tableCards.Count; i++) {
				if (tableCards [i].Model.isTopsValid [(int)CardTop.VineGreen]) {
					tableCards [i].Model.isTopsValid [(int)CardTop.VineGreen] = false;
					tableCards [i].RefreshContent ();
					undo.listCards.Add (tableCards [i]);
				}			 
			}
			SolitaireMatchUndo.Push (undo);
			//保存undo
		}
		//移除红色藤蔓
		if (!bHasRedCrown && bHasRedVine) {
			SolitaireMatchUndo undo = new SolitaireMatchUndo (UserAction.VineRedRemove);
			for (int i = 0; i < tableCards.Count; i++) {
				if (tableCards [i].Model.isTopsValid [(int)CardTop.VineRed]) {
					tableCards [i].Model.isTopsValid [(int)CardTop.VineRed] = false;
					tableCards [i].RefreshContent ();
					undo.listCards.Add (tableCards [i]);
				}			 
			}
			SolitaireMatchUndo.Push (undo);
		}

	}

	private void CheckTips ()
	{ 
		// Works only after the guide is finished. The idle threshold is 8 s, or 4 s on level 2.
		// The timer resets when it fires, so hints repeat each threshold. Cards are only flagged
		// IsGuide; no mask is shown.
		if (LevelDataManager.Instance.guidSteps <= 0) {
			float seconds = 8;
			if (LevelDataManager.Instance.CurrentLevel == 2) {
				seconds = 4;
			}

			if (System.DateTime.Now.Subtract (lastAcionTime).TotalSeconds > seconds) {
				HideTips ();
				FindTipsCards ();
				lastAcionTime = System.DateTime.Now;
				if (tipsCards.Count == 2) {
					tipsCards [0].IsGuide = true;
					tipsCards [1].IsGuide = true;
				} else if (tipsCards.Count == 1) {
					tipsCards [0].IsGuide = true;
				} 
			}	
		}
	}

	private void ShowTipsRightNow ()
	{
		// Immediate hint after a move, given only on levels 1 and below once the guide is done.
		if (LevelDataManager.Instance.guidSteps <= 0 && LevelDataManager.Instance.CurrentLevel <= 1) {
			HideTips ();
			FindTipsCards ();
			if (tipsCards.Count == 2) {
				tipsCards [0].IsGuide = true;
				tipsCards [1].IsGuide = true;
			} else if (tipsCards.Count == 1) {
				tipsCards [0].IsGuide = true;
			}
		}
	}

	// Update is called once per frame
	void Update ()
	{	if(gameObject.activeSelf && CanGameResponse && Input.GetKeyDown(KeyCode.Escape)){
			//有弹窗必须弹窗优先
			if (!BaseSingleton<UIManager>.Instance.HasPanelShowing()) {
				// Escape opens settings only while input is allowed and no other panel is open.
				UISetting.currentType = BottomViewType.ViewSolitaireMatch;
				BaseSingleton<UIManager>.Instance.OpenPanel (UIPanelType.UISetting);
			}


		}
		if (CanGameResponse && !BaseSingleton<UIManager>.Instance.HasPanelShowing()) {
			CheckTips ();	
			// B sets the score to 1000 and starts DoFinishAnimation directly.
			if(Input.GetKeyDown(KeyCode.B)){
				solitareMatchScore.Score = 1000;
				StartCoroutine (DoFinishAnimation ());
			}
			if (Input.GetMouseButtonDown (0)) {
				// RaycastAll returns every hit with no order, so the card with the highest Index
				// is taken as the topmost: hits with Index 12, 200 and 5 pick 200.
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);    
				//RaycastHit是一个结构体，用于保存射线返回信息    
				RaycastHit[] hits = Physics.RaycastAll (ray);
				int maxIndex = -1;
				int maxIndexCardIndex = -1;        
				for (int i = 0; i < hits.Length; ++i) {
					CardController card = hits [i].transform.GetComponent<CardController> ();
					if (card != null && maxIndex < card.Index) {
						maxIndex = card.Index;
						maxIndexCardIndex = i;
					}
				}
				bool bTap = false;
				if(maxIndexCardIndex != -1){
					CardController card = hits [maxIndexCardIndex].transform.GetComponent<CardController> ();
					if (card != null) {
						if(card.Model.location == CardLocation.Table){
							if (card.IsSelectable() && IsTableCardTapable (card)) {
								DoSelect (card);
								bTap = true;
							} else {
								Debug.Log("UndTapable");
							}
						}else if(card.Model.location == CardLocation.Left){
							// In the left stack only the top card responds; any reserve card hit
							// selects that pile's top.
							if(card == leftCards[0]){
								OnButtonLeftToRerversTaped();
								bTap = true;
							}
						}else if(card.Model.location == CardLocation.Reserve1){
							OnButtonReserve1Taped();
							bTap = true;
						}
					}

				}

				// A tap on no card clears the selection only inside a central box: on a 1280x720
				// screen, x from 130 to 1150 and y from 185 to 655 pixels, measured from the
				// bottom-left.
				if(!bTap){
					if(Input.mousePosition.y > Screen.height *185/720f){
						if(Input.mousePosition.y < Screen.height *655/720f){
							if(Input.mousePosition.x > Screen.width *130/1280f){
								if( Input.mousePosition.x < Screen.width *1150/1280f){
									//取消选择
									if(currentSelectCard != null){
										currentSelectCard.IsSelect = false;
										currentSelectCard = null;
									}
								}
							}
						}
					}
				}
				 
			}	 
		}
	}


	//移动都
	private void CardMoveBack (CardController cardController)
	{		
		//移动位置
		switch (cardController.Model.location) {
		// Undo helper that sends a matched card back by its Model.location, which MoveToMatched
		// leaves unchanged. Table cards are re-added face up at GetTapblePos, and reserve cards
		// are re-added to their pile. Left and Matched do nothing, but every branch ends with the
		// card removed from matchedCards.
		case CardLocation.Table:
			cardController.transform.SetParent (rootTable, false);	
			cardController.Model.isFaceUp = true;
			cardController.transform.DOLocalRotate (new Vector3 (0, 0, -cardController.Model.angle), 0.5f);
			cardController.transformCardSide.DOLocalRotate (new Vector3 (0, 0, 0), 0.5f);
			cardController.transform.DOLocalMove (cardController.GetTapblePos (), 0.6f).OnComplete (() => {
				SolitaireMatchUndo.CanDoUndo = true;
				cardController.canvas.sortingOrder = cardController.Index;
			});
			tableCards.Add (cardController);
			break;
		case CardLocation.Left:
			break;
		case CardLocation.Reserve1:
			cardController.transform.SetParent (rootReserves[0], false);
			cardController.transformCardSide.DOLocalRotate (new Vector3 (0, 0, 0), 0.5f).SetDelay (0.33333334f);
			cardController.transform.DOLocalMove (transformReservesStartPoss[0].localPosition, 0.6f).OnComplete (() => {
				transformReservesStartPoss[0].SetAsLastSibling();
				cardController.SetPos (transformReservesStartPoss[0].localPosition);
				SolitaireMatchUndo.CanDoUndo = true;
			});
			cardController.SetFaceUp (true);
			reserveCards [0].Add (cardController);
			break;
		case CardLocation.Reserve2:
			cardController.transform.SetParent (rootReserves[1], false);
			cardController.transform.DOLocalMove (transformReservesStartPoss[1].localPosition, 1.3f).OnComplete (() => {
				transformReservesStartPoss[1].SetAsLastSibling();
				cardController.SetPos (transformReservesStartPoss[1].localPosition);
			});
			reserveCards [1].Add (cardController);
			break;
		case CardLocation.Matched:
			break;
		}
		matchedCards.Remove (cardController);
	}

	public bool Undo ()
	{
		// Undo is blocked until animation callbacks set CanDoUndo again. Triangle, letter and vine
		// records call Undo again so they unwind together with the MatchTwoCards record pushed
		// before them.
		bool result = false;
		if (SolitaireMatchUndo.CanUndoNow ()) {
			HideTips ();
			lastAcionTime = System.DateTime.Now;
			SolitaireMatchUndo.CanDoUndo = false;
			SolitaireMatchUndo undo = SolitaireMatchUndo.Pop ();
			UserAction action = undo.userAction;
			switch (action) {
			case UserAction.MatchTwoCards:
				if (currentSelectCard != null) {
					currentSelectCard.UnselectRightNow ();//一定要取消，不然移动的時候会被当成自由移动的牌.
					currentSelectCard = null;
				}	
				// param values: 0 means the card went to the matched pile, 1 means it went to the
				// left stack after a joker match, and 2 means only its bandage was removed. For 0
				// the last matched card is used: the selected card was matched after the target,
				// so it is last in matchedCards.
				if (undo.param == 0) {
					int index = matchedCards.Count;
					CardMoveBack (matchedCards [index - 1]);
				} else if (undo.param == 2) {
					//重新带上绷带
					undo.listCards [0].RestoreBandage ();
					undo.listCards [0].RefreshContent ();
				}else if(undo.param == 1){
					LeftCardsGobackToTable (undo.listCards [0]);
				}
				if (undo.paramSecond == 0) {
					CardMoveBack (undo.listCards [1]);
				} else if (undo.paramSecond == 2) {
					//重新带上绷带
					undo.listCards [1].RestoreBandage ();
					undo.listCards [1].RefreshContent ();
				}else if(undo.paramSecond == 1){
					LeftCardsGobackToTable (undo.listCards [1]);
				}
				// Starts 0.61 s later, just after CardMoveBack's 0.6 s move.
				StartCoroutine (RefreshTableFaceUp (0.61f));

				MatchType type;
				int score;
				// The score, combo and coin bonus are wound back by popping the latest entries.
				ScoreAddModel.Instance.PopMatch (out type, out score);
				Combo.Instance.Pop ();
				solitareMatchScore.Score -= score;
				TryUndoLeavesCards();
				GameUIController.Instance.coinBonus.SubtractCombo();
				break;

			case UserAction.TurnOneCard:
				// Sends the reserve top back to slot 0 of the left stack. The list changes wait
				// until the 0.367 s flip completes, and input stays blocked until then.
				if (currentSelectCard != null && currentSelectCard.Model.location == CardLocation.Reserve1) {
					currentSelectCard.UnselectRightNow ();
					currentSelectCard = null;
				}

				CanGameResponse = false;
				int reserveCount = reserveCards [0].Count;
				CardController cardController;
				//底牌的牌回来
				cardController = reserveCards [0][reserveCount - 1];
				cardController.canvas.sortingOrder = 200;
				cardController.transform.SetParent (rootLeft, false);
				cardController.transform.DOLocalJump (new Vector3 (transformLeftStartPos.localPosition.x, transformLeftStartPos.localPosition.y, 0), 20, 1, 0.33333334f);
				cardController.transformCardSide.DOLocalRotate (new Vector3 (0, 180f, 0), 0.36666667f).OnComplete (() => {
					leftCards.Insert (0, cardController);

					cardController.transform.SetParent (rootLeft, false);
					cardController.Model.location = CardLocation.Left;
					cardController.SetFaceUp(true);

					reserveCards [0].Remove (cardController);
					CanGameResponse = true;
					SolitaireMatchUndo.CanDoUndo = true;
				});
				// The card stays under rootReserves[0] during the jump; the completion callback
				// moves it under rootLeft.
				cardController.transform.SetParent (rootReserves[0], false);

				//跟着移动
				for (int i = 0; i < leftCards.Count; i++) {
					leftCards [i].transform.DOLocalMove (new Vector3 (transformLeftStartPos.localPosition.x - (i + 1) * 10,
						transformLeftStartPos.localPosition.y, 0), 0.33333334f);
					// Sorting order 200 - i - 1 matches the position each card will have once the
					// returning card is inserted at slot 0.
					leftCards [i].canvas.sortingOrder = 200 - i - 1;
				}
				TryUndoLeavesCards ();
				break;
			case UserAction.TurnTwoCards:
				break;
			case UserAction.TriangleMerge:
				// listCards holds lower then upper, as CheckTriangleMerge pushed them. The lower
				// card is shown again and returns to the table, and the next record is undone
				// after the slide.
				CardController lowerCard = undo.listCards [0];
				CardController upperCard = undo.listCards [1];
				lowerCard.Model.isTopsValid [(int)CardTop.TriangleRight] = true;
				lowerCard.gameObject.SetActive (true);
				lowerCard.RefreshContent ();
				tableCards.Add (lowerCard);
				lowerCard.transform.DOLocalMove (lowerCard.Model.pos, 0.2f).SetEase (Ease.Linear).OnComplete (() => {
					SolitaireMatchUndo.CanDoUndo = true;
					StartCoroutine (RefreshTableFaceUp (0f));
					Undo();
				});	
				upperCard.Model.isTopsValid [(int)CardTop.TriangleLeft] = true;
				upperCard.RefreshContent ();
				break;
			case UserAction.LetterOpen:
				CardController letterCard = undo.listCards [0];
				letterCard.Model.isTopsValid [(int)CardTop.LetterOpen] = true;
				letterCard.RefreshContent ();
				SolitaireMatchUndo.CanDoUndo = true;
				Undo ();
				break;
			case UserAction.LetterRedOpen:
				CardController letterRedCard = undo.listCards [0];
				letterRedCard.Model.isTopsValid [(int)CardTop.LetterRedOpen] = true;
				letterRedCard.RefreshContent ();
				SolitaireMatchUndo.CanDoUndo = true;
				Undo ();
				break;
			case UserAction.KindCardMerge:
				// listCards[0] is the card that was absorbed and [1] the one that took its kind;
				// param is the emptied top. The receiver gets the top back with no kind and number
				// -1.
				CardController first = undo.listCards [0];
				CardController second = undo.listCards [1];
				CardTop top = (CardTop)undo.param;
				second.Model.isTopsValid [(int)top] = true;
				second.Model.cardKind = CardKind.invalid;
				second.Model.number = -1;
				second.RefreshContent ();
				first.gameObject.SetActive (true);
				first.transform.DOLocalRotate (new Vector3 (0, 0, -first.Model.angle), 0.2f);
				// The merged card is restored to the reserve pile or to the table depending on its
				// stored location.
				first.transform.DOLocalMove (first.Model.pos, 0.2f).SetEase (Ease.Linear).OnComplete (() => {
					if(first.Model.location == CardLocation.Reserve1){
						reserveCards[0].Add(first);
						first.canvas.sortingOrder = reserveCards[0].Count + 1;
					}else{						
						tableCards.Add (first);					
						first.canvas.sortingOrder = first.Index;
					}
					SolitaireMatchUndo.CanDoUndo = true;
					StartCoroutine (RefreshTableFaceUp (0f));
				});
				break;
			case UserAction.BandageRemove:
				//cardController 的绷带回来, 一对加回错误的牌
				CardController bandagedCard = undo.listCards [0];
				// listCards[0] gets its bandage back and listCards[1] is returned to where it came
				// from.
				CardController returnedCard = undo.listCards [1];
				bandagedCard.RestoreBandage ();
				bandagedCard.RefreshContent ();
				CardMoveBack (returnedCard);
				if (returnedCard.Model.location == CardLocation.Table) {
					StartCoroutine (RefreshTableFaceUp (0.61f));
				}
				SolitaireMatchUndo.CanDoUndo = true;
				break;
			case UserAction.VineGreenRemove:
				for(int i = 0; i < undo.listCards.Count; i ++){
					CardController vineCard = undo.listCards [i];
					vineCard.Model.isTopsValid [(int)CardTop.VineGreen] = true;
					vineCard.RefreshContent ();
				}
				SolitaireMatchUndo.CanDoUndo = true;
				Undo ();
				break;
			case UserAction.VineRedRemove:

				for(int i = 0; i < undo.listCards.Count; i ++){
					CardController vineCard = undo.listCards [i];					
					vineCard.Model.isTopsValid [(int)CardTop.VineRed] = true;
					vineCard.RefreshContent ();
				}
				SolitaireMatchUndo.CanDoUndo = true;
				Undo ();
				break;
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Works in either direction: when one card has the suit-slot top and the other is that kind,
	/// the other card flies onto it. On completion it is hidden, passes on its kind and number, and
	/// leaves its reserve pile or the table. A KindCardMerge record lists the absorbed card first,
	/// then the receiver.
	/// </summary>
	private bool CheckTwoCardKindMerge (CardController first, CardController second,
	                                    CardTop top, CardKind kind)
	{
		bool success = false;
		if (first.Model.isTopsValid [(int)top] && second.Model.cardKind == kind) {
			second.canvas.sortingOrder = 100;
			second.transform.DOLocalMove (first.Model.pos, 0.5f).OnComplete (() => {
				second.gameObject.SetActive (false);
				first.Model.cardKind = second.Model.cardKind;
				first.Model.number = second.Model.number;
				first.Model.isTopsValid [(int)top] = false;
				first.RefreshContent ();//更新显示 这里更新了width
				if (second.Model.location == CardLocation.Reserve1) {
					reserveCards [0].Remove (second);
				} else {
					tableCards.Remove (second);
				}
				StartCoroutine (RefreshTableFaceUp (0f));
				CheckTriangleMerge ();
			});
			second.transform.DOLocalRotate (first.transform.localEulerAngles, 0.5f);
			SolitaireMatchUndo undo = new SolitaireMatchUndo (UserAction.KindCardMerge);
			undo.listCards.Add (second);
			undo.listCards.Add (first);//拖动的牌
			undo.param = (int)top;
			SolitaireMatchUndo.Push (undo);

			success = true;
		} else if (second.Model.isTopsValid [(int)top] && first.Model.cardKind == kind) {
			first.canvas.sortingOrder = 100;
			first.transform.DOLocalMove (second.Model.pos, 0.5f).OnComplete (() => {
				first.gameObject.SetActive (false);
				second.Model.cardKind = first.Model.cardKind;
				second.Model.number = first.Model.number;
				second.Model.isTopsValid [(int)top] = false;
				second.RefreshContent ();//更新显示 这里更新了width
				if (first.Model.location == CardLocation.Reserve1) {
					reserveCards [0].Remove (first);
				} else {
					tableCards.Remove (first);
				}
				StartCoroutine (RefreshTableFaceUp (0f));
				CheckTriangleMerge ();
			});
			first.transform.DOLocalRotate (second.transform.localEulerAngles, 0.5f);
			SolitaireMatchUndo undo = new SolitaireMatchUndo (UserAction.KindCardMerge);
			undo.listCards.Add (first);//拖动的牌
			undo.listCards.Add (second);
			SolitaireMatchUndo.Push (undo);
			undo.param = (int)top;

			success = true;
		}
		return success;
	}

	private bool CheckKindCardMerge (CardController cardController)
	{	
		// All four suits are tried in turn and any success counts as a merge.
		bool hasMatched = false;
		bool hasSpadeMatch = CheckTwoCardKindMerge (currentSelectCard, cardController, CardTop.Spade, CardKind.spade);
		bool hasHeartMatch = CheckTwoCardKindMerge (currentSelectCard, cardController, CardTop.Heart, CardKind.heart);
		bool hasClubMatch = CheckTwoCardKindMerge (currentSelectCard, cardController, CardTop.Club, CardKind.club);
		bool hasDiamondMatch = CheckTwoCardKindMerge (currentSelectCard, cardController, CardTop.Diamond, CardKind.diamond);
		hasMatched = hasSpadeMatch || hasHeartMatch || hasClubMatch || hasDiamondMatch;
		return hasMatched;
	}

	private bool IsTwoCardKindFillable (CardController first, CardController second)
	{
		// Used only for hints. It checks the crown tops of a kind-fill card against the other
		// card's kind, and is false when both or neither card is kind-fill.
		bool matched = false;
		if (first.Model.IsKindFillCard () && !second.Model.IsKindFillCard ()) {
			if (first.Model.isTopsValid [(int)CardTop.SpadeCrown] && second.Model.cardKind == CardKind.spade) {
				matched = true;
			}
			if (first.Model.isTopsValid [(int)CardTop.HeartCrown] && second.Model.cardKind == CardKind.heart) {
				matched = true;
			}
			if (first.Model.isTopsValid [(int)CardTop.ClubCrown] && second.Model.cardKind == CardKind.club) {
				matched = true;
			}
			if (first.Model.isTopsValid [(int)CardTop.DiamondCrown] && second.Model.cardKind == CardKind.diamond) {
				matched = true;
			}

		}
		if (second.Model.IsKindFillCard () && !first.Model.IsKindFillCard ()) {
			if (second.Model.isTopsValid [(int)CardTop.SpadeCrown] && first.Model.cardKind == CardKind.spade) {
				matched = true;
			}
			if (second.Model.isTopsValid [(int)CardTop.HeartCrown] && first.Model.cardKind == CardKind.heart) {
				matched = true;
			}
			if (second.Model.isTopsValid [(int)CardTop.ClubCrown] && first.Model.cardKind == CardKind.club) {
				matched = true;
			}
			if (second.Model.isTopsValid [(int)CardTop.DiamondCrown] && first.Model.cardKind == CardKind.diamond) {
				matched = true;
			}
		}

		return matched;
	}

	private bool IsTwoCardsMatchable (CardController card1, CardController card2)
	{
		// A joker on either side matches anything, even another joker. Equal numbers match unless
		// they are -1, the value of a numberless card: 7 and 7 match, -1 and -1 do not.
		bool matchable = false;
		if (card1.Model.cardType == CardType.joker) {
			matchable = true;
		}
		if (card2.Model.cardType == CardType.joker) {
			matchable = true;
		}
		if (card1.Model.number == card2.Model.number && card1.Model.number != -1) {
			matchable = true;
		}

		return matchable;
	}


	private void DoSelect (CardController cardController)
	{
		// A first tap selects and a repeat tap keeps the selection. A different second card tries
		// a suit merge, then a number or joker match, and otherwise becomes the new selection.
		lastAcionTime = System.DateTime.Now;
		AudioManager.Instance.PlayEffect ("focus");
		if (currentSelectCard == null) {
			currentSelectCard = cardController;
			cardController.IsSelect = true;
		} else if (currentSelectCard == cardController) {
			cardController.IsSelect = true;
		} else {
			CardController targetCard = cardController;
			targetCard.IsSelect = true;
			//检查kind
			if (CheckKindCardMerge (cardController)) {
				currentSelectCard.IsSelect = false;
				currentSelectCard = null;
				targetCard.IsSelect = false;
				HideTips ();
				Invoke ("CheckFinishOneStepGuide", 0.5f);
				ChangeLeavesCards(false);
			}else if (IsTwoCardsMatchable (currentSelectCard, targetCard)) {
				ChangeLeavesCards(false);
				//手动翻牌之前不能undo.
				SolitaireMatchUndo.CanDoUndo = false;
				// The joker flags are set only when exactly one card is a joker; the non-joker
				// partner then goes to the left stack instead of the matched pile.
				bool targetIsJoker = false;
				bool selectedIsJoker = false;
				if (targetCard.Model.cardType == CardType.joker && currentSelectCard.Model.cardType != CardType.joker) {
					targetIsJoker = true;
				} 
				if (currentSelectCard.Model.cardType == CardType.joker && targetCard.Model.cardType != CardType.joker) {
					selectedIsJoker = true;
				} 
				//1表示移动到左底牌
				int param1 = 0;
				int param2 = 0;
				//判断可否入池,有没有承启
				if (selectedIsJoker && !targetCard.Model.isTopsValid [(int)CardTop.Bandage]) {
					TableCardToToLeftCards (targetCard);
					// These values are what the MatchTwoCards undo reads to put each card back.
					param2 = 1;
				} else if (!targetCard.Model.isTopsValid [(int)CardTop.Bandage]) {
					MoveToMatched (targetCard);
					param2 = 0;
				} else {
					targetCard.RemoveBandage ();//清空绷带
					// A bandaged card stays where it is and only loses the bandage.
					param2 = 2;
					targetCard.IsSelect = false;
				}

				if (targetIsJoker && !currentSelectCard.Model.isTopsValid [(int)CardTop.Bandage]) {
					TableCardToToLeftCards (currentSelectCard);
					param1 = 1;
				} else if (!currentSelectCard.Model.isTopsValid [(int)CardTop.Bandage]) {
					MoveToMatched (currentSelectCard);
					param1 = 0;
				} else {
					currentSelectCard.RemoveBandage ();//清空绷带
					param1 = 2;
					currentSelectCard.IsSelect = false;
				}
				SolitaireMatchUndo undo = new SolitaireMatchUndo (UserAction.MatchTwoCards);
				undo.listCards.Add (currentSelectCard);
				undo.listCards.Add (targetCard);
				undo.param = param1;
				undo.paramSecond = param2;
				// Pushed before the triangle, letter and vine records below, which chain back to it.
				SolitaireMatchUndo.Push (undo);

				//检查底牌
				if (targetCard.Model.location == CardLocation.Table || currentSelectCard.Model.location == CardLocation.Table) {
					StartCoroutine (RefreshTableFaceUp (0f));
					CheckTriangleMerge ();
				}


				solitareMatchScore.AddScore (currentSelectCard.Model.cardKind, 
					targetCard.Model.cardKind,targetCard.transform.localPosition);

				// Letter tops are still readable here because the moves above do not clear them.
				if (targetCard.Model.isTopsValid [(int)CardTop.Letter]) {
					RemoveOneLetterFromTable ();
				}
				if (currentSelectCard.Model.isTopsValid [(int)CardTop.Letter]) {
					RemoveOneLetterFromTable ();
				}
				if (targetCard.Model.isTopsValid [(int)CardTop.LetterRed]) {
					RemoveOneLetterRedFromTable ();
				}
				if (currentSelectCard.Model.isTopsValid [(int)CardTop.LetterRed]) {
					RemoveOneLetterRedFromTable ();
				}
				CheckVineRemove ();

				// The hint and game-end checks are delayed 0.5 s and 0.6 s so they run after the
				// cards have moved.
				currentSelectCard = null;
				HideTips ();
				CheckFinishOneStepGuide ();	
				Invoke ("ShowTipsRightNow", 0.5f);
				Invoke("CheckGameEnd",0.6f);
				GameUIController.Instance.coinBonus.AddCombo();
			} else {
				currentSelectCard.IsSelect = false;
				currentSelectCard = cardController;
			}
		}
	}

	//收集牌型相关任务
	private void NotifyQuestCardedRemoveTable(CardController cardController){
		//K J Q A
		if (cardController.Model.number == 11) {
			// Numbers 1, 11, 12 and 13 advance the A, J, Q and K quests, and each suit advances
			// its own quest, so one card can advance two quests.
			QuestModel.Instance.NotifyQuestNewProgress (QuestType.CollectCardJ, 1);
		} 
		if (cardController.Model.number == 1) {
			QuestModel.Instance.NotifyQuestNewProgress (QuestType.CollectCardA, 1);
		}
		if (cardController.Model.number == 12) {
			QuestModel.Instance.NotifyQuestNewProgress (QuestType.CollectCardQ, 1);
		}
		if (cardController.Model.number == 13) {
			QuestModel.Instance.NotifyQuestNewProgress (QuestType.CollectCardK, 1);
		}
		//花色
		if (cardController.Model.cardKind == CardKind.spade) {
			QuestModel.Instance.NotifyQuestNewProgress (QuestType.CollectCardSpade, 1);
		} 
		if (cardController.Model.cardKind == CardKind.heart) {
			QuestModel.Instance.NotifyQuestNewProgress (QuestType.CollectCardHeart, 1);
		} 
		if (cardController.Model.cardKind == CardKind.club) {
			QuestModel.Instance.NotifyQuestNewProgress (QuestType.CollectCardClub, 1);
		} 
		if (cardController.Model.cardKind == CardKind.diamond) {
			QuestModel.Instance.NotifyQuestNewProgress (QuestType.CollectCardDiamond, 1);
		} 
	}

	private void MoveToMatched (CardController cardController)
	{
		// The tween on this controller's own transform serves as a 0.333 s timer before the card's
		// selection image is hidden; the card itself moves after the same delay.
		matchedCards.Add (cardController);
		//不能层级太高
		transform.DOLocalMoveZ(0,0.33333334f).OnComplete (() => {
				cardController.imageSelect.gameObject.SetActive (false);
		});

		cardController.transform.SetParent (rootMatched, false);
		cardController.transform.DOLocalRotate (new Vector3 (0, 0, 0), 0.3f).SetDelay (0.33333334f);
		cardController.transformCardSide.DOLocalRotate (new Vector3 (0, 180, 0), 0.3f).SetDelay (0.33333334f);
		cardController.transform.DOLocalMove (transformMatchEndPos.localPosition, 0.5f).SetDelay (0.33333334f).OnComplete (() => {
			cardController.UnselectRightNow ();
			SolitaireMatchUndo.CanDoUndo = true;
		});
		// Model.location is not changed, so CardMoveBack can still find where the card came from.
		switch (cardController.Model.location) {
		case CardLocation.Table:
			cardController.canvas.sortingOrder = 100;
			tableCards.Remove (cardController);
			NotifyQuestCardedRemoveTable(cardController);
			break;
		case CardLocation.Left:
			break;
		case CardLocation.Reserve1:
			reserveCards [0].Remove (cardController);
			break;
		case CardLocation.Reserve2:
			reserveCards [0].Remove (cardController);
			break;
		case CardLocation.Matched:
			break;
		}

		// Emptying the table is the win condition.
		if (tableCards.Count == 0 && !isFinish) {
			isFinish = true;
			StartCoroutine (DoFinishAnimation ());
		}
	}

	//结束动画
	private IEnumerator DoFinishAnimation ()
	{
		// Each left card flies off 0.1 s after the previous one and adds 10 points on arrival. The
		// final wait equals the end of the last flight: 4 cards give 0.9 s.
		HideTips ();
		for (int i = 0; i < leftCards.Count; i++) {
			Vector3 endPos = new Vector3 (-700, 800, 0);
			leftCards [i].transform.DOScale (Vector3.one * 0.5f, 0.6f).SetDelay (0.1f * i);
			leftCards [i].transform.DOLocalRotate (new Vector3 (0, 0, 720f), 0.6f, RotateMode.LocalAxisAdd).SetDelay (0.1f * i);
			leftCards [i].transform.DOLocalMove (endPos, 0.6f).SetDelay (0.1f * i).OnComplete (() => {
				solitareMatchScore.Score += 10;
			});
		}
		yield return new WaitForSeconds (0.1f * leftCards.Count + 0.5f);
		GameUIController.Instance.ShowGameWin ();
	}

	//提示错了
	public void CheckTipMiss ()
	{
		// When a pair was available, the draw is met with a sound and both cards shake 8 units
		// around their model y over 0.6 s.
		HideTips ();
		FindTipsCards ();		
		if (tipsCards.Count == 2) {
			AudioManager.Instance.PlayEffect ("should_undo");
			for (int i = 0; i < tipsCards.Count; i++) {
				tipsCards [i].transform.DOKill ();
				Sequence sequence = DOTween.Sequence ();
				float y = tipsCards [i].Model.pos.y;
				sequence.Append (tipsCards [i].transform.DOLocalMoveY (y + 8, 0.1f).SetEase (Ease.OutSine));
				sequence.Append (tipsCards [i].transform.DOLocalMoveY (y - 8, 0.2f).SetEase (Ease.InOutSine));
				sequence.Append (tipsCards [i].transform.DOLocalMoveY (y + 8, 0.2f).SetEase (Ease.InOutSine));
				sequence.Append (tipsCards [i].transform.DOLocalMoveY (y, 0.1f).SetEase (Ease.OutSine));			
			}
		}
	}


	/// <summary>
	/// Removes the turnover card at the top of the left stack, lifts it 200 units while fading it,
	/// and destroys it after 0.5 s.
	/// </summary>
	void TopRerver1CardMoveUp(){
		AudioManager.Instance.PlayEffect ("UseTool");
		HideTips ();

		CardController cardController = leftCards [0];
		leftCards.Remove (cardController);
		Destroy (cardController.gameObject, 0.5f);
		cardController.transform.DOLocalMoveY (cardController.transform.localPosition.y + 200.0f, 0.5f).SetEase (Ease.OutCubic);
		cardController.objTurnOver.GetComponent<Image> ().DOFade (0, 0.5f).SetEase  (Ease.OutCubic);
		//2.禁用名字
		cardController.objTurnOver.transform.GetChild(0).GetComponent<Image>().DOFade(0, 0.5f).SetEase  (Ease.OutCubic);
	}

	//左边的牌到底牌
	public void OnButtonLeftToRerversTaped ()
	{
		// A turnover card on top returns the whole reserve pile to the left stack and clears undo.
		// Otherwise the top card is drawn onto reserve pile 0.
		if (CanGameResponse && leftCards.Count > 0) {
			SolitaireMatchUndo.CanDoUndo = false;

			if (leftCards [0].Model.cardType == CardType.turnover) {
				TopRerver1CardMoveUp();
				StartCoroutine (ReserverCardsToLeftCardsCoroutine ());	
				SolitaireMatchUndo.Clear ();
			} else {
				CheckTipMiss ();
				HideTips ();
				CheckFinishOneStepGuide ();
				Invoke ("ShowTipsRightNow", 0.5f);
				AudioManager.Instance.PlayEffect ("PickCard");
				lastAcionTime = System.DateTime.Now;
				if (currentSelectCard != null && currentSelectCard.Model.location == CardLocation.Reserve1) {
					currentSelectCard.UnselectRightNow ();
					currentSelectCard = null;
				}
				// Input stays blocked until the 0.333 s flip ends, so leftCards[0] inside the
				// callback is still the drawn card.
				CanGameResponse = false;
				leftCards [0].transform.SetParent (rootReserves[0], false);
				leftCards [0].transform.DOLocalJump (transformReservesStartPoss[0].localPosition, 20, 1, 0.33333334f);
				leftCards [0].transformCardSide.DOLocalRotate (new Vector3 (0, 0, 0), 0.33333334f).OnComplete (() => {
					leftCards [0].Model.location = CardLocation.Reserve1;
					leftCards [0].SetPos (transformReservesStartPoss[0].localPosition);
					leftCards [0].SetFaceUp (true);
					leftCards[0].canvas.sortingOrder = reserveCards [0].Count + 1;
					reserveCards [0].Add (leftCards [0]);
					transformReservesStartPoss[0].SetAsLastSibling();

					//  播放尘土
					GameObject dustParticlePrefab = Instantiate (Resources.Load ("Dust")) as GameObject;
					dustParticlePrefab.transform.SetParent (leftCards [0].transform,false);
					dustParticlePrefab.transform.localPosition = Vector3.zero;
					dustParticlePrefab.name = "Dust";
					Destroy (dustParticlePrefab, 0.9f);

					// A lucky card hands input back through LuckyRedBlackCoroutine, and any other
					// card reopens input here.
					CardType luckyType = leftCards [0].CheckShowLuckyAnimation ();
					if (luckyType == CardType.LuckyBlack) {
						UITipsLucky.contentString = MultiLanguageSolitaire.GetLanguageStringById (360) + "!!";
						BaseSingleton<UIManager>.Instance.OpenPanel (UIPanelType.UITipsLucky);
						StartCoroutine (LuckyRedBlackCoroutine (CardType.LuckyBlack));
					} else if (luckyType == CardType.LuckyRed) {
						UITipsLucky.contentString = MultiLanguageSolitaire.GetLanguageStringById (361) + "!!";
						BaseSingleton<UIManager>.Instance.OpenPanel (UIPanelType.UITipsLucky);
						StartCoroutine (LuckyRedBlackCoroutine (CardType.LuckyRed));
					} else {
					//lucky 还有动画
					CanGameResponse = true;
					}

					leftCards.Remove (leftCards [0]);
					SolitaireMatchUndo.Push (new SolitaireMatchUndo (UserAction.TurnOneCard));
					//自动重新发,就不发此事件了.
					CheckGameEnd ();
					//手动翻牌可以回退.
					SolitaireMatchUndo.CanDoUndo = true;
				}); 
				// The remaining cards slide up one slot as the top card leaves.
				for (int i = 1; i < leftCards.Count; i++) {
					leftCards [i].transform.DOLocalMove (new Vector3 (transformLeftStartPos.localPosition.x - (i - 1) * 10,
						transformLeftStartPos.localPosition.y, 0), 0.33333334f);

				}

				// Drawing adds to leaves cards and a match subtracts; the coin-bonus combo is
				// cleared on every draw.
				ChangeLeavesCards (true);

				GameUIController.Instance.coinBonus.ClearCombo();
			}
		}
	}

	public void OnButtonReserve1Taped ()
	{
		// A tap anywhere on the pile selects its top card.
		if (reserveCards [0].Count > 0) {
			//最后一个作为选择对象
			int count = reserveCards [0].Count;
			DoSelect (reserveCards [0] [count - 1]);
		}
	}


	private bool IsTableCardTapable (CardController cardController)
	{
		// A card is covered when any table card with a higher Index overlaps it; an Index-5 card
		// under an overlapping Index-9 card is not tappable.
		bool tapable = true;
		for (int i = 0; i < tableCards.Count; i++) {
			if (tableCards [i].Index > cardController.Index) {
				if (tableCards [i].IsOverlap (cardController)) {
					tapable = false;
					break;
				}
			}
		}
		return tapable;
	}

	private void ChangeLeavesCards (bool bAdd)
	{
		// Called with true after a draw and false after a match or merge; only cards carrying the
		// leaves top are touched.
		for (int i = 0; i < tableCards.Count; i++) {
			if (tableCards [i].Model.isTopsValid [(int)CardTop.Leaves]) {
				if (bAdd) {
					tableCards [i].TryAddLeaves ();
				} else {
					tableCards [i].TrySubtractLeaves ();
				}
			}
		}
	}

	private void TryUndoLeavesCards(){
		// Called from the match and draw undo paths so leaves cards step back with the move.
		for (int i = 0; i < tableCards.Count; i++) {
			if (tableCards [i].Model.isTopsValid [(int)CardTop.Leaves]) {
				tableCards [i].TryUndoLeaves ();
			}
		}
	}

}
