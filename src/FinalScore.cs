/*
 * The score screen requests an interstitial ad on start. It compares the level reached with the
 * saved best and saves the larger of the two. Every frame it redraws both values.
 */
using System;
using UnityEngine;

[Serializable]
public class FinalScore : MonoBehaviour
{
    public tk2dTextMesh level;

    public tk2dTextMesh bestlevel;

    public int bestscore;

    public FinalScore()
    {
        bestscore = 1;
    }

    public virtual void Start()
    {
        AdmobAd.Instance().LoadInterstitialAd();
        // GetInt returns 0 for a missing key, so on a first run the reached level becomes the
        // stored best.
        bestscore = PlayerPrefs.GetInt("BestLevel");
        
        // If the two values are equal, the same value is saved again.
        if (Globals.levelreached >= bestscore)
        {
            bestscore = Globals.levelreached;
            PlayerPrefs.SetInt("BestLevel", bestscore);
        }
    }

    public virtual void Update()
    {
        level.text = "Level Reached    = " + Globals.levelreached.ToString();
        level.Commit();
        bestlevel.text = "Best Ever Reach = " + bestscore.ToString();
        bestlevel.Commit();
    }
}
