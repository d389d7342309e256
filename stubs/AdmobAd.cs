// Stand-in for the AdMob ad plug-in: there is no ad service here, so an interstitial is only counted
// as asked for; nothing is loaded and no network is reached.
public class AdmobAd
{
    static readonly AdmobAd instance = new AdmobAd();

    public int interstitialsAsked;

    public static AdmobAd Instance()
    {
        return instance;
    }

    public void LoadInterstitialAd()
    {
        interstitialsAsked++;
    }
}
