/*
 * Connects four ad buttons. Each load button shows its panel, asks 广告Manager.Instance to load a
 * rewarded or full-screen video ad, and plays the click sound. Each show button hides that panel
 * and asks the manager to show the ad.
 */
using UnityEngine;
using UnityEngine.UI;

public class 广告Controller : MonoBehaviour
{
    [Header("激励视频")]
    public GameObject rewardPanel;
    public Button rewardLoad;
    public Button rewardShow;

    [Header("新插屏")]
    public GameObject fullPanel;
    public Button fullLoad;
    public Button fullShow;

    private void Start()
    {
        // Listeners are added in Start, so the buttons do nothing until this component has
        // started.
        rewardLoad.onClick.AddListener(OnClickRewardLoad);
        rewardShow.onClick.AddListener(OnClickRewardShow);
        fullLoad.onClick.AddListener(OnClickFullLoad);
        fullShow.onClick.AddListener(OnClickFullShow);
    }

    void OnClickRewardLoad()
    {
        rewardPanel.SetActive(true);
        广告Manager.Instance.LoadRewardAd();
        AudioManager.Instance.按键();
        Debug.Log("RewardLoad");
    }

    void OnClickRewardShow()
    {
        rewardPanel.SetActive(false);
        广告Manager.Instance.ShowRewardAd();
        Debug.Log("RewardShow");
    }

    void OnClickFullLoad()
    {
        fullPanel.SetActive(true);
        广告Manager.Instance.LoadFullScreenVideoAd();
        AudioManager.Instance.按键();
        Debug.Log("FullLoad");
    }

    void OnClickFullShow()
    {
        fullPanel.SetActive(false);
        广告Manager.Instance.ShowFullScreenVideoAd();
        Debug.Log("FullShow");
    }
}
