/*
 * Holds the current language as a static index, stored under "lang" with 1 as default. Init loads
 * the stored index, and InitOnlyOnce maps the device's system language to an index and saves it.
 * SetCurrentLangugae updates and persists the index but doesn't invoke languageChangeAction, which
 * only CleanUp clears here.
 */
using UnityEngine;
using UnityEngine.Events;

public class Language{

	//当前的游戏语言
	public static int currentLanguage = 1;
	//语言改变时候的事件
	public static UnityAction languageChangeAction;
	public Language()
	{

	}
	public static void Init()
    {
		currentLanguage = PlayerPrefs.GetInt("lang", 1);
		if (languageChangeAction != null)
		{
		}
	}
	//游戏第一次变语言
	public static void InitOnlyOnce()
	{
		// Both Chinese variants map to 10, and any language not listed falls back to 1, the same
		// index as English; indices 9, 14, 16 and 18 aren't assigned here.
		switch (Application.systemLanguage)
		{
			case SystemLanguage.English:
				SetCurrentLangugae(1);
				break;
			case SystemLanguage.Spanish:
				SetCurrentLangugae(2);
				break;
			case SystemLanguage.Portuguese:
				SetCurrentLangugae(3);
				break;
			case SystemLanguage.Arabic:
				SetCurrentLangugae(4);
				break;
			case SystemLanguage.French:
				SetCurrentLangugae(5);
				break;
			case SystemLanguage.Japanese:
				SetCurrentLangugae(6);
				break;
			case SystemLanguage.Dutch:
				SetCurrentLangugae(7);
				break;
			case SystemLanguage.Korean:
				SetCurrentLangugae(8);
				break;
			case SystemLanguage.ChineseTraditional:
				SetCurrentLangugae(10);
				break;
			case SystemLanguage.Chinese:
				SetCurrentLangugae(10);
				break;
			case SystemLanguage.Russian:
				SetCurrentLangugae(11);
				break;
			case SystemLanguage.Turkish:
				SetCurrentLangugae(12);
				break;
			case SystemLanguage.Vietnamese:
				SetCurrentLangugae(13);
				break;
			case SystemLanguage.Ukrainian:
				SetCurrentLangugae(15);
				break;
			case SystemLanguage.Thai:
				SetCurrentLangugae(17);
				break;
			case SystemLanguage.Greek:
				SetCurrentLangugae(19);
				break;
			case SystemLanguage.Romanian:
				SetCurrentLangugae(20);
				break;
			case SystemLanguage.Hungarian:
				SetCurrentLangugae(21);
				break;
			case SystemLanguage.Czech:
				SetCurrentLangugae(22);
				break;
			case SystemLanguage.Lithuanian:
				SetCurrentLangugae(23);
				break;
			case SystemLanguage.Belarusian:
				SetCurrentLangugae(24);
				break;
			case SystemLanguage.Polish:
				SetCurrentLangugae(25);
				break;
			case SystemLanguage.Bulgarian:
				SetCurrentLangugae(26);
				break;
			case SystemLanguage.Italian:
				SetCurrentLangugae(27);
				break;

			default:
				SetCurrentLangugae(1);
				break;
		}


	}
	/// <summary>
	/// 设置语言
	/// </summary>
	public static void SetCurrentLangugae(int cur)
	{
		currentLanguage = cur;
		// Persisting here lets Init restore the same index on the next launch.
		PlayerPrefs.SetInt("lang", cur);
	}
	public static void CleanUp()
	{
		languageChangeAction = null;
	}
}
