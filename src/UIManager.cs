/*
 * Keeps one instance per panel type, loaded on first use from Resources "LoadItems/<type>" under
 * the UIPanelViews object, plus a stack of open panels. OpenPanel pauses the current top panel,
 * raises a shared dimming mask and places the new panel above it. ClosePanel pops and hides the
 * top panel, resumes the next one just above the mask, and fades the mask out once the stack is
 * empty. When a tip panel ends up on top after a pop, it is closed as well.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class UIManager : BaseSingleton<UIManager>
{
	/// <summary>
	/// The root is found by name on first access and then cached, so the scene must contain an
	/// object named UIPanelViews.
	/// </summary>
	Transform rootTransform;
	Transform RootTransform { 
		get {
			if (rootTransform == null) {
				rootTransform = GameObject.Find ("UIPanelViews").transform;
			}
			return rootTransform;
		} 
	}

	Image maskImage;
	GameObject mask; 
	GameObject Mask { 
		get {
			if (mask == null) {
				mask = RootTransform.transform.Find ("PanelMask").gameObject;
				maskImage = mask.GetComponent<Image> ();
			}
			return mask;
		} 
	}

	public bool HasPanelShowing() {
		bool hasPanel = false;
		// maskImage is assigned by the Mask getter, which OpenPanel calls before it pushes
		// anything, so it is set whenever the stack is non-empty.
		if (panelStack != null && panelStack.Count > 0 && maskImage.IsActive()) {
			hasPanel = true;
		}
		return hasPanel;
	}

	Dictionary<UIPanelType, UIBasePanel> panelDict;
	Stack<UIBasePanel> panelStack;

	public void OpenPanel(UIPanelType panelType) {
		if (panelStack == null) {
			panelStack = new Stack<UIBasePanel> ();
		}
		if (panelStack.Count > 0) {
			// Reopening a panel that is already in the stack returns early, so a panel is never
			// pushed twice.
			UIBasePanel wantOpenPanel = GetOrCreatePanel(panelType);
			if (panelStack.Contains (wantOpenPanel)) {
				return;
			}
			UIBasePanel topPanel = panelStack.Peek ();
			topPanel.OnPause ();
		}
		Mask.SetActive(true);
		// maskImage lives on the mask object itself, so for these three types the whole mask is
		// switched off again and nothing is dimmed or blocked. Other types fade the mask from
		// clear to 70% black over 0.3s.
		if (panelType != UIPanelType.UITips && panelType != UIPanelType.UIAddMoves && panelType != UIPanelType.UITipsLucky) {
			maskImage.DOKill ();
			maskImage.color = new Color (0, 0, 0, 0);
			maskImage.DOColor (new Color (0, 0, 0, 0.7f), 0.3f);
			maskImage.gameObject.SetActive (true);
		} else {
			maskImage.gameObject.SetActive (false);
		}

		// The mask moves to the last sibling index first; the panel's OnEnter then moves itself
		// after the mask, so the panel draws above it.
		int maxSibling = Mask.transform.parent.childCount;
		mask.transform.SetSiblingIndex (maxSibling - 1);
		UIBasePanel panelToOpen = GetOrCreatePanel (panelType);
		// Init runs on every open, so the animator is fetched before OnEnter uses it.
		panelToOpen.Init ();
		panelToOpen.OnEnter ();
		panelStack.Push (panelToOpen);
	}

	public void ClosePanel() {
		if (panelStack == null) {
			panelStack = new Stack<UIBasePanel> ();
		}
		if (panelStack.Count > 0)
		{  
			//栈顶元素UI出栈
			UIBasePanel topPanel = panelStack.Pop();
			topPanel.OnExit ();
			topPanel.InactivePanel ();

			//出栈后，判断栈里面还有没有元素，有则激活
			if (panelStack.Count > 0) {
				UIBasePanel currentTopPanel = panelStack.Peek ();
				if (currentTopPanel.name != "UITips" && currentTopPanel.name != "UITipsLucky") {
					currentTopPanel.OnResume ();
					int maxSibling = Mask.transform.parent.childCount;
					// With n children, the mask moves to index n-2 and the resumed panel to n-1,
					// directly above the mask.
					Mask.transform.SetSiblingIndex (maxSibling - 2);
					currentTopPanel.gameObject.transform.SetSiblingIndex (maxSibling - 1);
				} else {
					// The names checked here are the type names that GetOrCreatePanel gives each
					// panel. The recursion continues until a non-tip panel is on top or the stack
					// is empty.
					ClosePanel();
				}
			} 
		}
		// DOKill stops an earlier fade so its OnComplete never fires, and the mask is deactivated
		// only when this fade-out completes.
		if (panelStack.Count == 0) {
			maskImage.DOKill ();
			maskImage.DOColor (new Color (0, 0, 0, 0), 0.3f).OnComplete (delegate() {
				Mask.SetActive (false);
			});
		}
	}

	/// <summary>
	/// Clearing panelDict first means later opens instantiate new panels. ClosePanel is then called
	/// until the stack is empty.
	/// </summary>
	public void CleanUp() {
		if (panelDict != null) {
			panelDict.Clear ();
		}

		while (panelStack != null && panelStack.Count > 0) {
			//栈顶元素UI出栈
			ClosePanel();
		}
	}

	public UIBasePanel GetPanel(UIPanelType panelType) {
		if (panelDict == null) {
			panelDict = new Dictionary<UIPanelType, UIBasePanel> ();
		}
		// Returns null for a type that has never been opened; it never creates a panel.
		return panelDict.TryGet (panelType);
	}

	private UIBasePanel GetOrCreatePanel(UIPanelType panelType) {
		if (panelDict == null) {
			panelDict = new Dictionary<UIPanelType, UIBasePanel> ();
		}

		if (panelType == UIPanelType.UIShop) {
			AudioManager.Instance.PlayEffect ("coins_shop_open");
		}

		UIBasePanel panelToReturn = panelDict.TryGet (panelType);
		if (panelToReturn == null) {
			GameObject goPanelToInstance = UnityEngine.Object.Instantiate (Resources.Load ("LoadItems/" + panelType.ToString ())) as GameObject;
			goPanelToInstance.transform.SetParent (RootTransform, false);
			goPanelToInstance.name = panelType.ToString ();
			// Registering the panel by type is what lets later calls reuse this instance instead
			// of loading another.
			panelDict.Add (panelType, goPanelToInstance.GetComponent <UIBasePanel>());
			return goPanelToInstance.GetComponent <UIBasePanel>();
		}
		return panelToReturn;
	}
}
