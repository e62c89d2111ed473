/*
 * Runs one snack slot on the home page. Each frame it cooks one portion at a time while 当前容量 is
 * below 最大容量 and shows the progress on the CD image; 销售 turns portions into Money and spawns a
 * floating text. The Data首页小吃 passed to SetData is used by reference, so capacity changes here
 * show up wherever that object is shared. SetData must run before Start, because Start and Update
 * read data without a null check.
 */
using UnityEngine;
using UnityEngine.UI;

public class 主页小吃 : MonoBehaviour
{
    public GameObject item主页小吃飘字;
    private Data首页小吃 data;

    /// <summary>
    /// Both flags start true, so the first Update begins a cook cycle. 是否需要制作 guards the start of a
    /// new cycle and 是否制作完成 guards the countdown.
    /// </summary>
    private bool 是否需要制作 = true;
    private bool 是否制作完成 = true;
    private float 制作速度;
    private float 记录当前制作速度;

    private int 客流统计;
    void Start()
    {
        transform.Find("容量").GetComponent<Text>().text = data.当前容量 + "";
        transform.Find("Name").GetComponent<Text>().text = data.Name;
    }

    void Update()
    {
        制作总逻辑();
    }
    
    public void SetData(Data首页小吃 tempData)
    {
        data = tempData;
    }

    private void 制作总逻辑()
    {
        if (data.当前容量 < data.最大容量 && 是否需要制作)
        {
            是否需要制作 = false;
            是否制作完成 = false;
            // With any Speed other than 1, the value is the cook time in seconds, so 0 or less
            // finishes within the same Update.
            if (data.Speed == 1)
            {
                制作速度 = UnityEngine.Random.Range(0.5f, 1f);
            }
            else
            {
                制作速度 = data.Speed;
            }
            记录当前制作速度 = 制作速度;
            transform.Find("CD").gameObject.SetActive(true);
        }

        if (!是否制作完成)
        {
            制作速度 -= UnityEngine.Time.deltaTime * 1;
            // The fill falls from 1 toward 0 as time runs out; for example, 0.25 seconds left of
            // 1.0 shows a quarter.
            transform.Find("CD").GetComponent<Image>().fillAmount = 制作速度 / 记录当前制作速度;

            if (制作速度 <= 0)
            {
                是否需要制作 = true;
                是否制作完成 = true;

                if (data.Speed == 1 )
                {
                    // Integer Random.Range excludes the upper bound, so this is a 1 in 100 chance
                    // of ten portions instead of one.
                    if (UnityEngine.Random.Range(1, 101) == 1)
                    {
                        data.当前容量 += 10;
                        string n1 = "触发:";
                        string n2 = "食神级" +data.Name;
                        string n3 = "效果:";
                        string n4 = "增加十份";
                        GameManager.Instance.顶级弹窗总逻辑(n1, n2, n3, n4);
                    }
                    else
                    {
                        data.当前容量++;
                    }
                }
                else
                {
                    data.当前容量++;
                }

                // Caps the count at 100 even after a +10 bonus, whatever 最大容量 is.
                if (data.当前容量 > 100)
                {
                    data.当前容量 = 100;
                }
                transform.Find("容量").GetComponent<Text>().text = data.当前容量 + "";
                transform.Find("CD").gameObject.SetActive(false);
            }
        }
    }

    public void 销售(int number)
    {
        // Sells nothing if fewer than number portions remain. Example: with Money 8 and number 3
        // the sale earns 24 and removes 3 portions.
        if (data.当前容量 >= number)
        {
            int money = data.Money * number;
            DataManager.Instance.list基础信息[0].Money += money;
            data.当前容量 -= number;
            GameManager.Instance.moneyText.text = DataManager.Instance.list基础信息[0].Money + "";

            transform.Find("容量").GetComponent<Text>().text = data.当前容量 + "";

            Transform tf飘字 = transform.Find("飘字Position");
            GameObject go飘字 ;
            go飘字 = Instantiate(item主页小吃飘字, tf飘字);
            go飘字.transform.Find("Text").GetComponent<Text>().text = "+" + money;

            GameManager.Instance.弹窗信息逻辑("出售:", data.Name, "售价:", data.Money + "", "出售");

            // Only snacks whose 配方 is "传说" get this extra 1 in 100 chance of one Star per sale.
            if (data.配方 == "传说" )
            {
                if (UnityEngine.Random.Range(1, 101) == 1)
                {
                    DataManager.Instance.list基础信息[0].Star ++;
                    GameManager.Instance.starText.text = DataManager.Instance.list基础信息[0].Star + "";

                    string n1 = "出售:";
                    string n2 = "传说级" + data.Name;
                    string n3 = "获得:";
                    string n4 = "一颗星星";
                    GameManager.Instance.顶级弹窗总逻辑(n1, n2, n3, n4);
                }
            }
        }
    }
}
