// Stand-in for the ad network's manager: no ads are loaded or shown, and nothing is granted.
// Each call writes one line saying what was asked.
using UnityEngine;

public class 广告Manager : MonoBehaviour
{
    public static 广告Manager Instance;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void LoadRewardAd()
    {
        Debug.Log("广告Manager: LoadRewardAd");
    }

    public void ShowRewardAd()
    {
        Debug.Log("广告Manager: ShowRewardAd");
    }

    public void LoadFullScreenVideoAd()
    {
        Debug.Log("广告Manager: LoadFullScreenVideoAd");
    }

    public void ShowFullScreenVideoAd()
    {
        Debug.Log("广告Manager: ShowFullScreenVideoAd");
    }
}
