/*
 * Loads a rotating set of large ad images with their store links and shows the least-clicked one
 * first. LoadItems takes a '*'-separated list from PlayerPrefs, or downloads it if none is stored.
 * For each entry it loads the image from a local PNG cache or the network, then fills two parallel
 * lists, sorts them by click count and refreshes the stored list. GetAdSprite and OpenMarket share
 * showIndex, so OpenMarket opens the link of the sprite last returned. Both need at least one
 * loaded entry.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;



public class BigAd : BaseSingleton<BigAd>
{
    private readonly string urlAd = "http://ads.example/newgame/bigad.php?id=1&lang=zh";

    public bool hasBigAdLoaded = false;

    private List<Sprite> spriteBigAd;
	private List<string> listMarketUrl;

	/// <summary>
	/// Starts at -1 so the first GetAdSprite call returns index 0.
	/// </summary>
	private int showIndex = -1;

    /// <summary>
    /// Returns the sprites in rotation. It advances showIndex to the entry shown, so OpenMarket
    /// opens that one.
    /// </summary>
    public Sprite GetAdSprite ()
    {
			showIndex++;
			return spriteBigAd[showIndex % spriteBigAd.Count];
    }


	public void OpenMarket (){			

		// The trimmed link string is also the PlayerPrefs click-count key that SortByClickCOunt
		// reads. Example: with three links and showIndex 4, entry 1 is counted and opened.
		PlayerPrefs.SetInt (listMarketUrl [showIndex % listMarketUrl.Count], PlayerPrefs.GetInt (listMarketUrl [showIndex % listMarketUrl.Count]) + 1);
		Application.OpenURL (listMarketUrl [showIndex % listMarketUrl.Count] );
	}


	public IEnumerator LoadItems ()
	{
		hasBigAdLoaded = false;
		// Records whether this run already downloaded the list, so the refresh at the end is
		// skipped.
		bool hasRequet = false;

		string netString = PlayerPrefs.GetString ("big_ad_string", string.Empty);
		if (netString.Length <= 0) {
			WWW www = new WWW (urlAd);
			yield return www;

			netString = www.text;
			PlayerPrefs.SetString ("big_ad_string", netString);
			hasRequet = true;
		}
		// Fields come in pairs. The even index is the store link, and its text after the first '='
		// names the cache file. The odd index is the image URL. A trailing unpaired field is
		// ignored by the Length / 2 bound.
		string[] fields = netString.Split ('*');

		

		spriteBigAd = new List<Sprite> ();
		listMarketUrl = new List<string> ();

		int count = 0;
		for (int i = 1; i <= fields.Length / 2; i++) {
				
			// Entries skipped here and by the next check do not count toward the limit of five.
			if (fields [i * 2 - 1].Contains (AdManager.projId)) {
                Debug.Log(fields[i * 2 - 1]);
				continue;
			}

			if (fields [i * 2 - 1].Contains ("147") || fields [i * 2 - 1].Contains ("102") || fields [i * 2 - 1].Contains ("150")) {
                Debug.Log(fields[i * 2 - 1]);
                continue;
			}

            if (fields[i * 2 - 2].Split('=')[1] == "solitaire.idle.farm")
            {
                count++;
                if (count == 5)
                    break;
                yield return new WaitForSeconds (1.1f);
                continue;
            }

            if (!IsPlainFileName(fields[i * 2 - 2].Split('=')[1]))
            {
                continue;
            }
				

			Texture2D textrue = new Texture2D (853, 480);
            WWW www = new WWW("file:///" + Application.persistentDataPath + "/" + fields[i * 2 - 2].Split('=')[1] + "_h.png" );
			yield return www;

			bool isLoadTextrue = true;
			if (www.error == null) {
                textrue = www.texture;
			} else {

				WWW www1 = new WWW (fields [i * 2 - 1]);
				yield return www1;

				if (www1.error == null) {
					textrue = www1.texture;
					string path = Application.persistentDataPath + "/" + fields [i * 2 - 2].Split ('=') [1] + "_h.png";
					byte [] data = textrue.EncodeToPNG ();
					System.IO.File.WriteAllBytes (path, data);
				} else {
					// A pair that failed from both sources stays out of the lists but still counts
					// toward the five.
					isLoadTextrue = false;
				}
			}
		

			if (isLoadTextrue) {
				Sprite sprite = Sprite.Create (textrue, new Rect (0, 0, textrue.width, textrue.height), Vector2.zero);
				spriteBigAd.Add (sprite);
				listMarketUrl.Add (fields [i * 2 - 2].Trim ());
			}
			count++;
			if (count == 5)
				break;
			yield return new WaitForSeconds (1.1f);
		}


		SortByClickCOunt ();


		if (spriteBigAd.Count > 2) {
			hasBigAdLoaded = true; 
		}


		// If the stored list was used, a fresh copy is downloaded and stored for the next run but
		// not parsed now.
		if (!hasRequet) {
			WWW www = new WWW (urlAd);
			yield return www;
			netString = www.text;
			PlayerPrefs.SetString ("big_ad_string", netString);
		}
	}


	private static bool IsPlainFileName (string name)
	{
		return name.IndexOfAny (new char[] { '/', '\\' }) < 0;
	}


	/// <summary>
	/// Leaves both lists in ascending click-count order, with missing keys reading 0: counts 3,1,2
	/// become 1,2,3. Each swap moves sprite and link together so the pairs stay matched.
	/// </summary>
	private void SortByClickCOunt (){
		for (int i = 0; i < spriteBigAd.Count; i++) {
			for (int j = 0; j < spriteBigAd.Count; j++) {
				if (PlayerPrefs.GetInt (listMarketUrl [i]) < PlayerPrefs.GetInt (listMarketUrl [j])) {
					Sprite s = spriteBigAd [i];
					string st = listMarketUrl [i];

					spriteBigAd [i] = spriteBigAd [j];
					listMarketUrl [i] = listMarketUrl [j];

					spriteBigAd [j] = s;
					listMarketUrl [j] = st;
				}
			}
		}
	}
}
