using UnityEngine;
using UnityEngine.UI;

//This script contains the language-translation of texts in the Klondike Solitaire application. The text is stored in an array, and when LanguageHasChanged() is activated,
//the GetLanguageStringFromArray(id) function is called, which takes the integer-value "id" and returns the corresponding text for that specific id. The id mumber is set
//in every individual text-object (see the scene window).
public partial class MultiLanguageSolitaire : MonoBehaviour {


    public int id;
    Text text;

    
    /// <summary>
    /// Sets the text once before subscribing, so the label shows the current language without
    /// waiting for a change.
    /// </summary>
    private void Start () {
        LanguageHasChanged();

        Language.languageChangeAction += LanguageHasChanged;
    }

    /// <summary>
    /// Unsubscribing stops the static event from calling into a destroyed object.
    /// </summary>
    private void OnDestroy () {
        Language.languageChangeAction -= LanguageHasChanged;
    }

    void LanguageHasChanged () {
        text = gameObject.GetComponent<Text>();
        text.text = GetLanguageStringFromArray(id);
    }

    public static string GetLanguageStringById (int id) {
        return GetLanguageStringFromArray(id);
    }

    /// <summary>
    /// Ids up to 250 index this class's langStrings directly; ids 251 to 600 are shifted down by
    /// 250 into LanguageString1.langStrings, so id 251 reads row 1. Any larger id returns null.
    /// </summary>
    static string GetLanguageStringFromArray (int id) {
        string result = null;
        if (id <= 250) result = langStrings[id, Language.currentLanguage];
        else if (id <= 600) result = LanguageString1.langStrings[id - 250, Language.currentLanguage];
        return result;
    }
}
