/*
 * Shows a score popup and flies it to a target. The Score setter writes one number into a main
 * text and several shadow texts. OnScoreReadyToMove moves each text to the target's parent and
 * tweens it along a curve to transformEndPos. It then destroys the texts and this object. After
 * one second it adds the number to solitareMatchScore.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class ScoreAddItem : MonoBehaviour
{
    public Text textScore;

    public Text[] textShadows;

    public Text textColor;

    public Transform transformEndPos;

    public SolitareMatchScore solitareMatchScore;

    int score;

    public int Score
    {
        // Every shadow gets the same string as the main text, so the copies always show one value.
        set
        {
            this.score = value;
            this.textScore.text = this.score.ToString();
            for (int i = 0; i < this.textShadows.Length; i++)
            {
                this.textShadows[i].text = this.score.ToString();
            }
        }
        get
        {
            return this.score;
        }
    }

    void AddScore()
    {
        // Called only by name through Invoke in OnScoreReadyToMove.
        this.solitareMatchScore.Score += this.score;
    }

    public void OnScoreReadyToMove()
    {
        for (int i = 0; i < this.textShadows.Length; i++)
        {
            // Reparenting puts every text in the same local space as transformEndPos, so the local
            // positions used for the path can be compared directly.
            this.textShadows[i].transform.SetParent(this.transformEndPos.parent);
        }

        this.textScore.transform.SetParent(this.transformEndPos.parent);

        // The main text comes first with delay 0, and shadow k follows at index k+1, so the
        // shadows trail it in 0.035 s steps.
        Transform[] transforms = new Transform[this.textShadows.Length + 1];
        transforms[0] = this.textScore.transform;

        for (int i = 0; i < this.textShadows.Length; i++)
        {
            transforms[i + 1] = this.textShadows[i].transform;
        }

        for(int i = 0; i < transforms.Length; i++)
        {
            Vector3[] pathPoints = new Vector3[4];
            pathPoints[0] = transforms[i].localPosition;
            pathPoints[3] = this.transformEndPos.localPosition;
            Vector3 v0 = pathPoints[0];
            Vector3 v3 = pathPoints[3];
            // The control points sit a quarter of the horizontal distance in from each end and two
            // fifths of the vertical distance. For example, start (0,0) and end (400,200) give
            // (100,80) and (300,120), with z left at 0.
            pathPoints[1] = new Vector3(v0.x - (v0.x - v3.x) / 4, v0.y + (v3.y - v0.y) * 2 / 5);
            pathPoints[2] = new Vector3(v3.x + (v0.x - v3.x) / 4, v3.y - (v3.y - v0.y) * 2 / 5);
            transforms[i].DOLocalPath(pathPoints, 1, PathType.CatmullRom, PathMode.Full3D, 10).SetDelay(i * 0.035f).OnComplete(() =>
            {
            });

            Destroy(this.textScore.gameObject, 0.2f + 0.8f + 0.01f);
            if (i > 0)
            {
                // Shadow i-1 is destroyed at 1.0 + i*0.035 s, which is when its one-second tween
                // with an i*0.035 s delay ends.
                Destroy(this.textShadows[i - 1].gameObject, 0.2f + 0.8f + i * 0.035f);
            }
        }

        Destroy(gameObject, 0.2f + 0.8f + 0.045f + 0.2f);

        // This fires at 1 s, before the object's own destruction at 1.245 s, so the total is
        // updated while this component still exists.
        Invoke("AddScore", 1f);
    }
}
