/*
 * Shows four figures derived from the first four list设施 levels using integer division; for
 * example, level 12 gives 12/5 = 2 per second and 12/2 = 6 percent. InitUI is public so that
 * 设施Panel can refresh it after an upgrade.
 */
using UnityEngine;
using UnityEngine.UI;

public class 主页设施 : MonoBehaviour
{
    public Text text店等级;
    public Text text休息室;
    public Text text卫生间;
    public Text text快递柜;
    // Start is called before the first frame update
    void Start()
    {
        InitUI();
    }

    public void InitUI()
    {
        text店等级.text = "客流量:" + DataManager.Instance.list设施[0].Level / 5 + "/秒";
        text休息室.text = "双份几率:" + DataManager.Instance.list设施[1].Level / 2 + "%";
        text卫生间.text = "汤类几率:" + (20 + DataManager.Instance.list设施[2].Level / 2) + "%";
        text快递柜.text = "卤味几率:" + (20 + DataManager.Instance.list设施[3].Level / 2) + "%";
    }
}
