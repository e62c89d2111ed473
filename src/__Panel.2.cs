/*
 * Lists every entry of DataManager.list设施 as a row with name, description, level and an upgrade
 * price of Level * 100, and upgrades an entry when list基础信息[0] holds enough Money. Rows are kept
 * in list in the same order as list设施, so a row index is also the data index. After each upgrade
 * the 主页设施 summary is refreshed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class 设施Panel : MonoBehaviour
{
    public 主页设施 主页设施;

    public GameObject 设施Item;
    public Transform 设施Tf;

    private List<GameObject> list = new List<GameObject>();

    void Start()
    {
        for(int x=0; x< DataManager.Instance.list设施.Count; x++)
        {
            GameObject go;
            go = Instantiate(设施Item, 设施Tf);
            Transform tf = go.GetComponent<Transform>();
            Data设施 data = DataManager.Instance.list设施[x];
            go.name = data.Name;
            tf.Find("Name").GetComponent<Text>().text = data.Name;
            tf.Find("Explain").GetComponent<Text>().text = data.Explain;
            tf.Find("Level").Find("Text").GetComponent<Text>().text = "LV:" + data.Level ;
            tf.Find("Money").GetComponent<Text>().text = "需铜元:" + (data.Level * 100);
            // Copy of x for the lambda; capturing x itself would give every button the loop's
            // final value.
            int index = x;
            tf.Find("升级Button").GetComponent<Button>().onClick.AddListener(() =>
            {
                OnClick(index);
            });

            // Entries already at level 100 or more get no upgrade button, and OnClick hides it
            // once that level is reached.
            if (data.Level >= 100)
            {
                tf.Find("升级Button").gameObject.SetActive(false);
            }

            list.Add(go);
        }
    }

    void OnClick(int index)
    {
        Data设施 data设施 = DataManager.Instance.list设施[index];
        Data基础信息 data基础信息 = DataManager.Instance.list基础信息[0];
        // Example: at level 3 the price is 300; with 450 Money the player keeps 150, the level
        // becomes 4 and the row shows a price of 400.
        if (data基础信息.Money >= data设施.Level * 100)
        {
            data基础信息.Money -= data设施.Level * 100;
            data设施.Level++;
            GameManager.Instance.moneyText.text = data基础信息.Money+"";
            list[index].transform.Find("Money").GetComponent<Text>().text = "需铜元:" + (data设施.Level * 100);
            list[index].transform.Find("Level").Find("Text").GetComponent<Text>().text = "LV:" + data设施.Level;

            主页设施.InitUI();
            AudioManager.Instance.升级();
        }
        else
        {
            AudioManager.Instance.错误提示();
        }

        if (data设施.Level >= 100)
        {
            list[index].transform.Find("升级Button").gameObject.SetActive(false);
        }
    }
}
