/*
 * Makes the first AudioManager reachable through Instance, plays four effect sources on request,
 * and ties their volumes to two UI sliders. Start hooks both sliders and restores their values
 * from PlayerPrefs, or 0.1 and 0.5 when nothing is saved. It then copies those values to the
 * sources. Each later slider change sets the matching volumes and saves the value back.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioManager : MonoBehaviour
{
    public static AudioManager Instance;


    public AudioSource audioBg;
    public AudioSource audio商品卖出;
    public AudioSource audio升级;
    public AudioSource audio按键;

    public AudioSource audio错误提示;

    public Slider slider背景音乐;
    public Slider slider其它音效;

    /// <summary>
    /// A later copy destroys its own GameObject, so Instance keeps pointing at whichever
    /// AudioManager ran Awake first.
    /// </summary>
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
    private void Start()
    {
        // Listeners go on before the slider values are set, so a changed value fires them and
        // re-saves it; the volume copies below cover an unchanged value, which fires no event.
        slider背景音乐.onValueChanged.AddListener(OnSlider背景音乐);
        slider其它音效.onValueChanged.AddListener(OnSlider其它音效);

        if (PlayerPrefs.HasKey("背景音乐"))
        {
            slider背景音乐.value = PlayerPrefs.GetFloat("背景音乐");
        }
        else
        {
            slider背景音乐.value = 0.1f;
        }
        if (PlayerPrefs.HasKey("其它音效"))
        {
            slider其它音效.value = PlayerPrefs.GetFloat("其它音效");
        }
        else
        {
            slider其它音效.value = 0.5f;
        }
        audioBg.volume = slider背景音乐.value;
        audio商品卖出.volume = slider其它音效.value;
        audio升级.volume = slider其它音效.value;
        audio按键.volume = slider其它音效.value;
        audio错误提示.volume = slider其它音效.value;
    }

    private void OnSlider背景音乐(float value)
    {
        audioBg.volume = value;
        PlayerPrefs.SetFloat("背景音乐", value);
        PlayerPrefs.Save();
    }

    private void OnSlider其它音效(float value)
    {
        audio商品卖出.volume = value;
        audio升级.volume = value;
        audio按键.volume = value;
        audio错误提示.volume = value;
        PlayerPrefs.SetFloat("其它音效", value);
        PlayerPrefs.Save();
    }

    public void 商品卖出()
    {
        audio商品卖出.Play();
    }

    public void 升级()
    {
        audio升级.Play();
    }
    public void 按键()
    {
        audio按键.Play();
    }
    public void 错误提示()
    {
        audio错误提示.Play();
    }

}
