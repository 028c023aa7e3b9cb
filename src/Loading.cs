/*
 * Runs the loading screen that chooses and loads the next scene. Awake picks the story scene on a
 * first launch with one open level, and the game scene otherwise. Start creates the shared
 * managers and then starts the LoadScene coroutine. That coroutine loads the scene with activation
 * held back and moves the fill bar. On the first load only, it also creates and destroys four
 * prefabs. The scene activates once the shown progress reaches the threshold.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour
{
    /// <summary>
    /// Static so that Awake can overwrite it before Start reads it in LoadScene.
    /// </summary>
    public static string nextScene = "scene_game";

    public Animator animator;
    private AsyncOperation async;
    /// <summary>
    /// Static, so the prefab warm-up runs once per app session, not once per loading screen.
    /// </summary>
    private static bool IsPoolInit = false;
    public Image fill;
    private float progressValue;
    private float wait;
    private void Awake() {
        // The story scene is picked only when the flag is unset and exactly one level is open, and
        // the flag is then set so it happens once.
        if (PlayerPrefs.GetInt("has_show_story", 0) == 0 && BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount == 1) {
            Language.InitOnlyOnce();
            nextScene = "scene_story";
            PlayerPrefs.SetInt("has_show_story", 1);
        }
        else {
            nextScene = "scene_game";
        }
    }
    void Start()
    {
        animator.SetTrigger("init");
        TimeManager.CreatTimeManager();
        AudioManager.CreatAudioManager();
        SystemNotify.Create();
        SystemPorting.SendProgress(0);
        // Started by name, which lets it be stopped by name as well.
        StartCoroutine("LoadScene");
    }

    IEnumerator LoadScene(){
        async = SceneManager.LoadSceneAsync(nextScene);
        // With activation held back, Unity stops async.progress at 0.9, so the bar and threshold
        // below scale to 0.9.
        async.allowSceneActivation = false;
        DataUtil.GetLayerData();
        int index = 0;
        while (!async.isDone)
        {
            yield return new WaitForSeconds(.1f);
            // Wait grows by 0.2 on each pass, so the shown progress takes at least five passes
            // (wait about 1.0) to reach 0.9, even if loading is instant.
            wait += .2f;
            progressValue = Mathf.Min(wait, async.progress);
            if(!IsPoolInit){
                // Index counts loop passes, so each of the first four passes creates and destroys
                // one prefab.
                if(index == 0)
                {
                    GameObject go =  UnityEngine.Object.Instantiate(Resources.Load("ViewFinish")) as GameObject;
                    GameObject.Destroy(go, 0);
                }
                if(index == 1)
                {
                    GameObject go =  UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Shelf")) as GameObject;
                    GameObject.Destroy(go);
                }
                if(index == 2)
                {
                    GameObject go =  UnityEngine.Object.Instantiate(Resources.Load("ViewSolitaireMatch")) as GameObject;
                    GameObject.Destroy(go);
                }
                if(index == 3)
                {
                    GameObject go =  UnityEngine.Object.Instantiate(Resources.Load("LoadItems/UIGameEnd")) as GameObject;
                    GameObject.Destroy(go);
                }
            }
            index++;
            // Example: wait 0.6 and progress 0.9 give a progressValue of 0.6, so the fill is
            // 0.6/0.9, about 0.67.
            fill.fillAmount = Mathf.Min(1f, progressValue / 0.9f);
            if(progressValue >= .89){
                IsPoolInit = true;
                async.allowSceneActivation = true;
            }
            yield return null;
        }
    }

    void HideFinish()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
