/*
 * Downloads, caches and serves two sets of promotional images, a "left ad" list and a "more games"
 * list. Each list comes from a '*'-separated text response that is cached in PlayerPrefs; a cached
 * copy is used at once and refreshed in the background for the next launch. Each image is read
 * from a file in persistentDataPath when present, otherwise downloaded and written there. Once the
 * more-games lists hold one big and at least four small entries, static lookups by slot index
 * serve them to the UI, and UpdateMoreCount reports how many slots are still untapped through
 * actionMoreGamesChanged.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using System.Collections;


public class AdManager : MonoBehaviour
{
    /// <summary>
    /// Raised by UpdateMoreCount after moreGameCount is recomputed; cleared in OnDestroy so stale
    /// subscribers are not kept on the static field.
    /// </summary>
    public static UnityAction actionMoreGamesChanged;

    public static string projId = "155";

    /// <summary>
    /// Becomes true only after LoadLeftAdCoroutine finishes with at least one sprite; it is reset
    /// to false when that coroutine starts.
    /// </summary>
    public bool isLeftLoaded;  // left ad sprite loaded    

    /// <summary>
    /// Parallel lists: the sprite at each index belongs to the trimmed entry text at the same index
    /// in leftAdUrl.
    /// </summary>
    public List<Sprite> leftAdSprite;
    public List<string> leftAdUrl;

    /// <summary>
    /// Set in Awake, so Instance returns the most recently awakened AdManager and is null before
    /// any Awake.
    /// </summary>
    private static AdManager _instance;
    public static AdManager Instance
    {
        get { return _instance; }
    }

    public static bool isMoreGamesLoaded = false;

    // url
    private readonly string pathMoreGames = "http://www.moregames.example/ad/new_more/new_more.php?lang=en&id=163";
    /// <summary>
    /// Count of untapped more-games slots, 0 to 5, recomputed by UpdateMoreCount.
    /// </summary>
    public static int moreGameCount = 0;
    /// <summary>
    /// These four static lists stay null until LoadMoreGamesContent first runs; the index lookups
    /// below throw if called before then.
    /// </summary>
    private static List<Sprite> listSpriteBigMore = null;
    private static List<string> listMarketUrlBigMore = null;

    private static List<Sprite> listSpriteSmallMore = null;
    private static List<string> listMarketUrlSmallMore = null;

    /// <summary>
    /// Split response shared between LoadMoreGames, which fills it, and LoadMoreGamesContent, which
    /// reads it.
    /// </summary>
    private string[] pathMoreGamesText;

    void Awake()
    {
        _instance = this;
    }

    void Start()
    {
        // Each loader starts only once enough levels are open: more games above 3, big ad items
        // above 7, left ad above 10.
        int delayIndex = 0;

        if (BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount > 3)
        {
            StartCoroutine(LoadMoreGames());
            delayIndex++;
        }
        if (BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount > 10)
        {
            StartCoroutine(LoadLeftAdCoroutine());
            delayIndex++;
        }
        if (BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount > 7)
        {
            StartCoroutine(BaseSingleton<BigAd>.Instance.LoadItems());
            delayIndex++;
        }
    }

    // left ad load
    public IEnumerator LoadLeftAdCoroutine()
    {
        string urlString = "http://www.moregames.example/left_ad/left_ad.php?id=155&lang=en";

        isLeftLoaded = false;
        bool hasRequet = false;

        // A cached response skips the first request; the cache is then refreshed at the end, so a
        // new response takes effect on the next run.
        string netString = PlayerPrefs.GetString("left_ad_string", string.Empty);

        if (netString.Length <= 0)
        {
            WWW www = new WWW(urlString);
            yield return www;
            netString = www.text;
            PlayerPrefs.SetString("left_ad_string", netString);

            hasRequet = true;
        }

        // Pieces are read in pairs: the even piece holds a key=value entry whose value names the
        // cached file, and the odd piece is the image URL. For example, 5 pieces give 2 pairs (0,1
        // and 2,3) and the trailing piece is ignored.
        string[] text = netString.Split('*');
        leftAdSprite = new List<Sprite>();
        leftAdUrl = new List<string>();

        for (int i = 1; i <= text.Length / 2; ++i)
        {
            // Entries whose value equals this fixed id are skipped, though the 1.1 second wait
            // below still runs for them.
            if(text[i * 2 - 2].Split('=')[1] != "solitaire.idle.farm")
            {
                Texture2D texture = new Texture2D(417, 437);
                // The local copy is tried first; only when reading it fails is the image fetched
                // from the URL in the odd piece.
                WWW loadLoaclTextrue = new WWW(
                        "file:///" + Application.persistentDataPath 
                        + "/" + text[i * 2 - 2].Split('=')[1] + "Pause.png");

                yield return loadLoaclTextrue;

                bool isLoadTextrue = true;
                if (loadLoaclTextrue.error == null)
                {
                    texture = loadLoaclTextrue.texture;
                }
                else
                {
                    WWW download = new WWW(text[i * 2 - 1]);
                    yield return download;

                    if (download.error == null)
                    {
                        texture = download.texture;

                        // The name goes into a file path, so it is written only when it is a plain
                        // file name.
                        if (IsCacheFileName(text[i * 2 - 2].Split('=')[1]))
                        {
                            string cachePath = Application.persistentDataPath 
                                + "/" + text[i * 2 - 2].Split('=')[1] + "Pause.png";

                            byte[] bytes = texture.EncodeToPNG();
                            System.IO.File.WriteAllBytes(cachePath, bytes);
                        }
                    }
                    else
                    {
                        isLoadTextrue = false;
                    }
                }

                if (isLoadTextrue)
                {
                    Sprite sprite = Sprite.Create(texture,
                                 new Rect(0, 0, texture.width, texture.height),
                                Vector2.zero);

                    leftAdSprite.Add(sprite);
                    // The whole trimmed entry text is stored, not only the value after '='.
                    leftAdUrl.Add(text[i * 2 - 2].Trim());
                }
            }
            // Downloads are spaced 1.1 seconds apart per pair, so loading n pairs takes at least n
            // × 1.1 seconds.
            yield return new WaitForSeconds(1.1f);
        }

        if (leftAdSprite.Count > 0)
        {
            isLeftLoaded = true;
        }

        // Runs only when the cached string was used, so each launch makes exactly one request for
        // the list.
        if (!hasRequet)
        {
            // update
            WWW wwww = new WWW(urlString);
            yield return wwww;
            netString = wwww.text;
            PlayerPrefs.SetString("left_ad_string", netString);
        }
    }

    public void OnDestroy()
    {
        actionMoreGamesChanged = null;
    }

    /// <summary>
    /// Accepts only a non-empty name with no invalid file-name characters and no '/' or '\', which
    /// keeps the cache file directly inside persistentDataPath.
    /// </summary>
    private static bool IsCacheFileName(string name)
    {
        return !string.IsNullOrEmpty(name)
            && name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0
            && name.IndexOf('/') < 0
            && name.IndexOf('\\') < 0;
    }

    #region More Games UI
    public IEnumerator LoadMoreGames()
    {
        bool hasRequet = false;

        string netString = PlayerPrefs.GetString("more_ad_string", string.Empty);
        if (netString.Length <= 0)
        {
            WWW www = new WWW(pathMoreGames);
            yield return www;
            netString = www.text;
            PlayerPrefs.SetString("more_ad_string", netString);

            hasRequet = true;
        }

        // The response is trimmed before splitting, so leading or trailing whitespace does not end
        // up in the first or last piece.
        pathMoreGamesText = netString.Trim().Split('*');

        // The content loader runs alongside the background refresh below and reads the split
        // pieces stored just above.
        StartCoroutine(LoadMoreGamesContent());

        if (!hasRequet)
        {
            // update
            WWW www = new WWW(pathMoreGames);
            yield return www;
            netString = www.text;
            PlayerPrefs.SetString("more_ad_string", netString);
        }

    }

    IEnumerator LoadMoreGamesContent()
    {
        isMoreGamesLoaded = false;
        listSpriteBigMore = new List<Sprite>();
        listMarketUrlBigMore = new List<string>();

        listSpriteSmallMore = new List<Sprite>();
        listMarketUrlSmallMore = new List<string>();

        // Here the even piece is the image URL and the odd piece is the market URL, the reverse of
        // the left ad layout. At most 8 pairs are read, e.g. 20 pieces still give 8.
        for (int i = 0; i < Mathf.Min(pathMoreGamesText.Length / 2, 8); ++i)
        {
            string imageUrl = pathMoreGamesText[i * 2];
            string marketUrl = pathMoreGamesText[i * 2 + 1];


            // The cache file is named from the text after the first '=' in the market URL, with a
            // .jpg extension.
            if (marketUrl.Split('=')[1] == "solitaire.idle.farm")
            {
                continue;
            }

            Texture2D texture = new Texture2D(417, 437);
            WWW loadLoaclTextrue = new WWW(
                "file:///" + Application.persistentDataPath + "/" + marketUrl.Split('=')[1] + ".jpg");

            yield return loadLoaclTextrue;

            bool isLoadTextrue = false;
            if (loadLoaclTextrue.error == null)
            {
                texture = loadLoaclTextrue.texture;
                isLoadTextrue = true;

            }
            else
            {
                WWW download = new WWW(imageUrl);
                yield return download;

                if (download.error == null)
                {
                    texture = download.texture;

                    if (IsCacheFileName(marketUrl.Split('=')[1]))
                    {
                        // ResPath with Extension
                        string urlPath = Application.persistentDataPath + "/" + marketUrl.Split('=')[1] + ".jpg";

                        //Encode texture into JPG
                        byte[] bytes = download.texture.EncodeToJPG();
                        System.IO.File.WriteAllBytes(urlPath, bytes);
                    }
                    isLoadTextrue = true;
                }
            }

            if (isLoadTextrue)
            {
                // An image URL ending in "b.jpg" goes to the big list; every other entry goes to
                // the small list.
                if (imageUrl.EndsWith("b.jpg"))
                {
                    listSpriteBigMore.Add(Sprite.Create(texture,
                        new Rect(0, 0, texture.width, texture.height),
                        Vector2.zero));
                    listMarketUrlBigMore.Add(marketUrl);
                }
                else
                {
                    listSpriteSmallMore.Add(Sprite.Create(texture,
                        new Rect(0, 0, texture.width, texture.height),
                        Vector2.zero));
                    listMarketUrlSmallMore.Add(marketUrl);
                }
            }

            yield return new WaitForSeconds(1.1f);
        }

        // Marks the lists ready only with at least one big and four small entries, matching the
        // five slots read by UpdateMoreCount.
        if ((listMarketUrlBigMore.Count > 0) && (listMarketUrlSmallMore.Count > 3))
        {
            isMoreGamesLoaded = true;
        }
        UpdateMoreCount();
    }

    #region more game UI
    /// <summary>
    /// Slot 0 maps to the first big entry and slot n to small entry n-1, so valid slots are 0 to 4
    /// once loaded. A slot counts as tapped when the PlayerPrefs int keyed by its market URL is 1.
    /// </summary>
    public static bool IsMoreTaped(int index)
    {
        if (index == 0)
        {
            return PlayerPrefs.GetInt(listMarketUrlBigMore[0]) == 1;
        }
        else
        {
            return PlayerPrefs.GetInt(listMarketUrlSmallMore[index - 1]) == 1;
        }
    }

    public static string GetMoreMarketUrl(int index)
    {
        if (index == 0)
        {
            return listMarketUrlBigMore[0];
        }
        else
        {
            return listMarketUrlSmallMore[index - 1];
        }
    }

    public static Sprite GetMoreMarketSprite(int index)
    {
        if (index == 0)
        {
            return listSpriteBigMore[0];
        }
        else
        {
            return listSpriteSmallMore[index - 1];
        }
    }


    /// <summary>
    /// Counts slots whose PlayerPrefs value is 0. For example, if the big entry and one small entry
    /// were tapped, the count is 3. Listeners are notified even when the lists are not loaded and
    /// the count is 0.
    /// </summary>
    public static void UpdateMoreCount()
    {
        moreGameCount = 0;
        if (isMoreGamesLoaded)
        {
            if (PlayerPrefs.GetInt(listMarketUrlBigMore[0]) == 0)
            {
                moreGameCount++;
            }

            for (int i = 0; i < 4; ++i)
            {
                if (PlayerPrefs.GetInt(listMarketUrlSmallMore[i]) == 0)
                {
                    moreGameCount++;
                }
            }
        }

        if (actionMoreGamesChanged != null)
        {
            actionMoreGamesChanged();
        }
    }
    #endregion
    #endregion
}
