/*
 * Builds the 卤味 rows from DataManager.list卤味 through GameManager.Init界面 and connects each row's
 * capacity, 配方, 厨艺 and unlock buttons to GameManager calls. The handlers only forward the row
 * index, this panel's row list and list卤味; this class checks no price and changes no data itself.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class 卤味Panel : MonoBehaviour
{
    public GameObject item;
    public Transform tranform;
    private List<GameObject> list = new List<GameObject>();
    void Start()
    {
        GameManager.Instance.Init界面(item, tranform, DataManager.Instance.list卤味, list);

        // Exactly five rows are wired, so list must hold at least five objects after Init界面, or
        // indexing throws ArgumentOutOfRangeException.
        for (int x = 0; x < 5; x++)
        {
            // Per-iteration copy so that each lambda keeps its own row number instead of the
            // loop's final x.
            int index = x;
            // Each row needs the children 容量/升级Button, 配方 and 厨艺 with 铜币随机 and 星星随机, and
            // 解锁/解锁Button; if one is missing, Find returns null and Start throws.
            Button 容量按钮 = list[index].transform.Find("容量").Find("升级Button").GetComponent<Button>();
            Button 配方铜币按钮 = list[index].transform.Find("配方").Find("铜币随机").GetComponent<Button>();
            Button 配方星星按钮 = list[index].transform.Find("配方").Find("星星随机").GetComponent<Button>();
            Button 厨艺铜币按钮 = list[index].transform.Find("厨艺").Find("铜币随机").GetComponent<Button>();
            Button 厨艺星星按钮 = list[index].transform.Find("厨艺").Find("星星随机").GetComponent<Button>();
            Button 解锁按钮 = list[index].transform.Find("解锁").Find("解锁Button").GetComponent<Button>();

            容量按钮.onClick.AddListener(() =>
            {
                容量OnClick(index);
            });

            配方铜币按钮.onClick.AddListener(() =>
            {
                配方铜币OnClick(index);
            });

            配方星星按钮.onClick.AddListener(() =>
            {
                配方星星OnClick(index);
            });

            厨艺铜币按钮.onClick.AddListener(() =>
            {
                厨艺铜币OnClick(index);
            });

            厨艺星星按钮.onClick.AddListener(() =>
            {
                厨艺星星OnClick(index);
            });

            解锁按钮.onClick.AddListener(() =>
            {
                解锁OnClick(index);
            });
        }
    }

    //升级容量
    private void 容量OnClick(int index)
    {
        GameManager.Instance.小吃容量升级(index, DataManager.Instance.list卤味, list);
    }

    //更改配方
    private void 配方铜币OnClick(int index)
    {
        // "铜币" or "星星" selects the currency, and "配方" or "厨艺" selects which field of the list卤味
        // entry is targeted.
        GameManager.Instance.配方厨艺随机总逻辑("铜币", "配方", list, index, DataManager.Instance.list卤味);
    }
    private void 配方星星OnClick(int index)
    {
        GameManager.Instance.配方厨艺随机总逻辑("星星", "配方", list, index, DataManager.Instance.list卤味);
    }
    //更改厨艺
    private void 厨艺铜币OnClick(int index)
    {
        GameManager.Instance.配方厨艺随机总逻辑("铜币", "厨艺", list, index, DataManager.Instance.list卤味);
    }
    private void 厨艺星星OnClick(int index)
    {
        GameManager.Instance.配方厨艺随机总逻辑("星星", "厨艺", list, index, DataManager.Instance.list卤味);
    }

    //解锁小吃
    private void 解锁OnClick(int index)
    {
        // The constant 3 belongs to this panel; the sibling panels pass 0 (炒饭), 1 (套餐), 2 (盖浇) and
        // 4 (汤类).
        GameManager.Instance.小吃解锁(index, DataManager.Instance.list卤味, list,3);
    }
}
