/*
 * Level select button. All its drawing happens in the LevelNumber setter, which finds its child
 * text, image and stars when they are not yet cached. It then picks the sprite, label outline and
 * interactable state from whether the level is open (or GameManager.isAllOpen is set) and already
 * passed, and sets the star count. A tap stores the current level and opens the lives panel when
 * the player is out of lives, otherwise the play panel.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LevelButtonItem : MonoBehaviour {
    public int LevelNumber{
        get{
            return levelNumber;
        }
        set{
            levelNumber=value;
            // These lookups let the setter work even when it runs before Start has cached the
            // references.
            if(textLevelNumber==null){
               
					textLevelNumber = transform.Find ("textLevelNumber").GetComponent<Text> ();
				
            }
            if(buttonImage==null){
                buttonImage=gameObject.GetComponent<Image>();
            }
            textLevelNumber.text = levelNumber + string.Empty;
            // With OpenLevelsCount 5, levels 1 to 5 are open and level 6 gets the locked sprite
            // with its number hidden.
            if(levelNumber<=BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount||GameManager.isAllOpen){
                // A passed level uses sprite 2 and one outline colour; an open but unpassed level
                // uses sprite 0 and a different one.
                if (BaseSingleton<LevelDataManager>.Instance.IsPassedFirst(levelNumber))
                {
                    buttonImage.sprite = unlockedSprites[2];
                    textLevelNumber.gameObject.SetActive(true);
                    textLevelNumber.GetComponent<Outline>().effectColor = new Color(219f/ 255, 177f / 255, 0);
                }
                else{
                    buttonImage.sprite=unlockedSprites[0];
                    textLevelNumber.gameObject.SetActive(true);
                    textLevelNumber.GetComponent<Outline>().effectColor = new Color(53f / 255, 121 / 255f, 93f / 255);
                }
                gameObject.GetComponent<Button>().interactable=true;
            }else{
                buttonImage.sprite=lockedSprites[0];
                textLevelNumber.gameObject.SetActive(false);
                gameObject.GetComponent<Button> ().interactable = false;
            }
            if(levelStars==null){
                levelStars=transform.Find("Stars").GetComponent<LevelStars>();
            }
            levelStars.StarCount=BaseSingleton<LevelDataManager>.Instance.GetLevelStarCount(levelNumber);
        }
    }
	// Use this for initialization
	void Start () {
        // Start finds the children again even if the setter has already cached them.
        textLevelNumber= transform.Find("textLevelNumber").GetComponent<Text>();
        levelStars=transform.Find("Stars").GetComponent<LevelStars>();
		Button button = this.GetComponent<Button> ();
		button.onClick.AddListener (OnButtonLevelTaped);
    }
    public void OnButtonLevelTaped(){
        AudioManager.Instance.PlayEffect("button_taped");
        BaseSingleton<LevelDataManager>.Instance.CurrentLevel = levelNumber;
        // The lives panel opens only when both the lives and the unlimited time are zero;
        // UILives.openPlayLevel keeps the level to play afterwards.
        if (LivesModel.Instance.CurrentLives == 0 && LivesModel.Instance.GetUnlimitedLeftTime() == 0)
        {
            UILives.openPlayLevel = levelNumber;
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UILives);
        }
        else
        {
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIPlay);
        }
    }
	// Update is called once per frame
	void Update () {
	
	}

    private int levelNumber;
    public Sprite[] unlockedSprites;
    public Sprite[] lockedSprites;
    Image buttonImage;
    Text textLevelNumber;
    LevelStars levelStars;
}
