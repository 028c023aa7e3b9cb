/*
 * Boots the game: Awake sets up language, time, audio and notification services, and can write
 * encrypted copies of level XML and input text files into Resources when encryptGameData is set.
 * Start picks level 1 on the first launch and opens the farm map view unless bottom edit mode is
 * on. Update holds debug keys, and the static CleanUp clears listeners on the language, time, UI
 * and data singletons.
 */
using UnityEngine;
using System.IO;
using System.Text;

public class GameManager : MonoSingleton<GameManager> {
	public static bool isTestMode = false;
	public static bool isFailedTest = false;
	public static bool isAllOpen = false;
	
	public static bool isEditBottomMode = false;
	public static bool isFastGrow = false;
	public static bool isUseTestMap = false;
	public static bool isFastLevelUpTest = false;
	public static int openLevel;
	public bool encryptGameData = false;
	public static bool useUnEncrytGameData = false;
	public static bool isLogLevelData = false;
	protected void Awake()
	{
		base.Awake();
		Language.Init();
		TimeManager.CreatTimeManager();
		AudioManager.CreatAudioManager();
		SystemNotify.Create();
	
		if (encryptGameData)
		{
			// Level files are named with three digits, e.g. Level007.xml, for levels 1 to
			// openLevel; each is encrypted from its UTF-8 bytes.
			for (int i = 1; i <= openLevel; i++)
			{
				//levels
				string levelSourcePath = Application.dataPath + "/../Levels/Level" + i.ToString("D3") + ".xml";
				FileStream levelStream = new FileStream(levelSourcePath, FileMode.Open, FileAccess.Read);
				StreamReader levelReader = new StreamReader(levelStream);
				string s = levelReader.ReadToEnd();
				levelStream.Close();
				string levelEncryptedPath = Application.dataPath + "/Resources/LevelsEn/Level" + i.ToString("D3") + ".xml";
				StreamWriter writer = new StreamWriter(levelEncryptedPath);
				writer.Write(DataUtil.GetEncryptString(System.Text.Encoding.UTF8.GetBytes(s)));
				writer.Close();
			}

			for (int i = 1; i <= 220; i++)
			{
				//input 有的预备关就没有
				string inputSourcePath = Application.dataPath + "/../Input/level" + i.ToString() + ".txt";
				// Input files that don't exist are skipped, so gaps in 1 to 220 are allowed.
				if (File.Exists(inputSourcePath))
				{
					FileStream inputStream = new FileStream(inputSourcePath, FileMode.Open, FileAccess.Read);
					StreamReader inputReader= new StreamReader(inputStream);
					string s = inputReader.ReadToEnd();
					inputStream.Close();
					string inputEncryptedPath = Application.dataPath + "/Resources/InputEn/level" + i.ToString() + ".txt";
					StreamWriter writer = new StreamWriter(inputEncryptedPath);
					writer.Write(DataUtil.GetEncryptString(s));
					writer.Close();
				}
	
			}
	
		}
	
	
	}
	// Use this for initialization
	void Start()
	{
		if (TimeManager.Instance.isNetworkTimeReady)
		{

		}
		// StartTimes is already incremented by DataManager's constructor, so 1 here means the
		// first launch.
		if (DataManager.Instance.StartTimes==1)
        {
			BaseSingleton<LevelDataManager>.Instance.CurrentLevel = 1;//第一次进入游戏 默认为level1

			//初始化地图 
			if (!isEditBottomMode)
			{
				MonoSingleton<BottomViewsManager>.Instance.InitView(BottomViewType.ViewMapFarm);
			}
		}else
        {
			if(!isEditBottomMode)
			{
				MonoSingleton<BottomViewsManager>.Instance.InitView(BottomViewType.ViewMapFarm);
			}
		}
	
		//初始化System通知
		SystemNotify.Instance.Init();


	
	}
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.D))
		{
			// Clears all saved data, but the DataManager instance is already built, so first-run
			// defaults aren't written again until it is constructed anew.
			PlayerPrefs.DeleteAll();
		}
		//给钻石 测试用
		if (Input.GetKeyDown(KeyCode.A))
		{
			DataManager.Instance.ChangeGemsCount(1000);
		}
	}

	public static void CleanUp()
	{
		Language.CleanUp();
		TimeManager.Instance.CleanUp();
		BaseSingleton<UIManager>.Instance.CleanUp();
		DataManager.Instance.CleanUp();
	}
}
