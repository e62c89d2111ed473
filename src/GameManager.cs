/*
 * Runs the main shop screen as a singleton. It builds one home-screen item per entry in
 * DataManager.Instance.list首页小吃, then runs an endless coroutine that picks a random dish of each
 * kind on each tick and tells the matching item to sell. The upgrade, re-roll and unlock handlers
 * change the Data小吃 passed in, copy the change into the matching list首页小吃 entry, and refresh both
 * the detail row and the home item. In this class list首页小吃Go is appended together with list首页小吃,
 * so the two stay index-aligned. Code therefore finds a dish by name in the data list and uses the
 * same index for its GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to wake. Any later GameManager destroys its own GameObject, so
    /// other scripts reach the shop through this field.
    /// </summary>
    public static GameManager Instance;
    /// <summary>
    /// Parent transforms indexed by 小吃类别. Home items are created under list小吃分类Tf[data.小吃类别], so
    /// this needs one entry for each category value in use.
    /// </summary>
    public List<Transform> list小吃分类Tf = new List<Transform>();
    public GameObject 主页小吃Item;
    public Text moneyText;
    public Text starText;
    /// <summary>
    /// Background sprites indexed by 根据配方或厨艺返回背景, which returns 0, 1 or 2, so each sprite list
    /// needs at least three entries.
    /// </summary>
    public List<Sprite> list配方Sprite = new List<Sprite>();
    public List<Sprite> list厨艺Sprite = new List<Sprite>();
    /// <summary>
    /// Home-item objects; index i matches DataManager.Instance.list首页小吃[i].
    /// </summary>
    public List<GameObject> list首页小吃Go = new List<GameObject>();
    public GameObject item信息弹窗;
    public Transform 信息弹窗Tf;

    public ScrollRect scrollRect;
    public GameObject item顶级弹窗;
    public Transform tf顶级弹窗;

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
        // Money and stars are read from the first list基础信息 entry, and the handlers below rewrite
        // these texts after every change.
        moneyText.text = "" + GetMoney();
        starText.text = "" + GetStar();
        // InitData must run before the sales coroutine starts, because the sale methods draw
        // random names from the three lists it fills.
        InitData();
        Init小吃界面();
        StartCoroutine(销售总逻辑());
    }

    private void Update()
    {
        // Forces the scroll view to its bottom (0 is the bottom in normalized position) every
        // frame, so it cannot stay scrolled elsewhere.
        scrollRect.verticalNormalizedPosition = 0;
    }

    /// <summary>
    /// Full menus per kind. Sales draw names from these, and a drawn name missing from list首页小吃
    /// produces a red 没有 popup instead of a sale.
    /// </summary>
    List<string> list主食All = new List<string>();
    List<string> list卤味All = new List<string>();
    List<string> list汤类All = new List<string>();

    /// <summary>
    /// 初始化所有数据
    /// </summary>
    void InitData()
    {
        list主食All.Add("经典炒饭");
        list主食All.Add("香肠炒饭");
        list主食All.Add("鸡腿炒饭");
        list主食All.Add("鸭腿炒饭");
        list主食All.Add("大排炒饭");
        list主食All.Add("经典套餐");
        list主食All.Add("乌鸡套餐");
        list主食All.Add("猪心套餐");
        list主食All.Add("老鸭套餐");
        list主食All.Add("排骨套餐");
        list主食All.Add("家常豆腐盖浇饭");
        list主食All.Add("香干肉丝盖浇饭");
        list主食All.Add("回锅炒肉盖浇饭");
        list主食All.Add("土豆牛腩盖浇饭");
        list主食All.Add("香辣肥肠盖浇饭");
        list卤味All.Add("豆干");
        list卤味All.Add("卤蛋");
        list卤味All.Add("鸡腿");
        list卤味All.Add("鸭腿");
        list卤味All.Add("大排");
        list汤类All.Add("紫菜鸡蛋汤");
        list汤类All.Add("茶树蘑菇汤");
        list汤类All.Add("红枣乌鸡汤");
        list汤类All.Add("玉竹老鸭汤");
        list汤类All.Add("党参猪心汤");
    }

    /// <summary>
    /// 实例化小吃界面
    /// </summary>
    void Init小吃界面()
    {
        // Items are appended in data order, so list首页小吃Go stays index-aligned with the data list.
        for (int i = 0; i < DataManager.Instance.list首页小吃.Count; i++)
        {
            Data首页小吃 data = DataManager.Instance.list首页小吃[i];
            Transform tf = list小吃分类Tf[data.小吃类别];
            GameObject go = Instantiate(主页小吃Item, tf);
            go.GetComponent<主页小吃>().SetData(data);
            list首页小吃Go.Add(go);
        }
    }

    /// <summary>
    /// 销售总逻辑
    /// </summary>
    IEnumerator 销售总逻辑()
    {
        while (true)
        {
            // The tick gets shorter as facility 0 levels up: 1 / (Level / 5) seconds, so Level 5
            // waits 1 s and Level 10 waits 0.5 s. A main dish is tried on every tick, while soup
            // and braised sales each depend on their own chance roll.
            yield return new WaitForSeconds(1f / (DataManager.Instance.list设施[0].Level / 5f));
            主食销售逻辑();
            汤类销售逻辑();
            卤味销售逻辑();
        }
    }

    /// <summary>
    /// 主食销售逻辑
    /// </summary>
    void 主食销售逻辑()
    {
        // Random.Range with ints excludes the upper bound, so every index of list主食All can be
        // drawn.
        int randon = Random.Range(0, list主食All.Count);
        string 主食名 = list主食All[randon];
        string key = null;
        for (int i = 0; i < DataManager.Instance.list首页小吃.Count; i++)
        {
            Data首页小吃 data = DataManager.Instance.list首页小吃[i];
            if (主食名 == data.Name)
            {
                int result = 0;
                // The percent chance of a double sale is half of facility 1's level, using integer
                // division. At Level 40 the chance is 20, so a roll of 1..20 out of 1..100 sells 2
                // portions and any other roll sells 1.
                int gailv = DataManager.Instance.list设施[1].Level / 2;
                if (Random.Range(1, 101) <= gailv)
                {
                    result = 2;
                }
                else
                {
                    result = 1;
                }
                // Uses the same index i for the GameObject, relying on list首页小吃Go mirroring
                // list首页小吃.
                list首页小吃Go[i].GetComponent<主页小吃>().销售(result);
                key = 主食名;
                break;
            }
        }

        // key stays null only when the drawn dish is not on the home screen.
        if (key == null)
        {
            弹窗信息逻辑("没有:", 主食名, "", "", "没有");
        }
    }

    /// <summary>
    /// 汤类销售逻辑
    /// </summary>
    void 汤类销售逻辑()
    {
        // A soup sells with a chance of 20 percent plus half of facility 2's level. At Level 20
        // the chance is 30, so rolls 1..30 sell one portion and rolls 31..100 sell nothing this
        // tick.
        int gailv = 20 + (DataManager.Instance.list设施[2].Level / 2);
        int randon = Random.Range(1, 101);
        string key = null;

        if (randon <= gailv)
        {
            int gailv2 = Random.Range(0, list汤类All.Count);
            string 汤类名 = list汤类All[gailv2];

            for (int i = 0; i < DataManager.Instance.list首页小吃.Count; i++)
            {
                Data首页小吃 data = DataManager.Instance.list首页小吃[i];
                if (汤类名 == data.Name)
                {
                    list首页小吃Go[i].GetComponent<主页小吃>().销售(1);
                    key = 汤类名;
                    break;
                }
            }

            if (key == null)
            {
                弹窗信息逻辑("没有:", 汤类名, "", "", "没有");
            }
        }
    }

    /// <summary>
    /// 卤味销售逻辑
    /// </summary>
    void 卤味销售逻辑()
    {
        // Follows the same rule as soups but uses facility 3's level; a braised sale is always a
        // single portion.
        int gailv = 20 + (DataManager.Instance.list设施[3].Level / 2);
        int randon = Random.Range(1, 101);
        string key = null;

        if (randon <= gailv)
        {
            int gailv2 = Random.Range(0, list卤味All.Count);
            string 卤味名 = list卤味All[gailv2];

            for (int i = 0; i < DataManager.Instance.list首页小吃.Count; i++)
            {
                Data首页小吃 data = DataManager.Instance.list首页小吃[i];
                if (卤味名 == data.Name)
                {
                    list首页小吃Go[i].GetComponent<主页小吃>().销售(1);
                    key = 卤味名;
                    break;
                }
            }

            if (key == null)
            {
                弹窗信息逻辑("没有:", 卤味名, "", "", "没有");
            }
        }
    }

    /// <summary>
    /// 销售信息弹窗逻辑
    /// </summary>
    public void 弹窗信息逻辑(string text01, string text02, string text03, string text04, string type)
    {
        // Each message is a new instance under 信息弹窗Tf, and its children must be named Text01 to
        // Text04.
        GameObject go = Instantiate(item信息弹窗, 信息弹窗Tf);
        Transform tf = go.GetComponent<Transform>();

        tf.Find("Text01").GetComponent<Text>().text = text01;
        tf.Find("Text02").GetComponent<Text>().text = text02;
        tf.Find("Text03").GetComponent<Text>().text = text03;
        tf.Find("Text04").GetComponent<Text>().text = text04;

        // type picks the colours. 没有 makes the item name red, and 出售 makes the name and Text04
        // green; any other value keeps the prefab colours.
        if (type == "没有")
        {
            tf.Find("Text02").GetComponent<Text>().color = Color.red;
        }

        if (type == "出售")
        {
            tf.Find("Text02").GetComponent<Text>().color = Color.green;
            tf.Find("Text04").GetComponent<Text>().color = Color.green;
            Debug.Log("出售");
        }

        list弹窗信息.Add(go);

        // Once 30 messages exist, all of them are destroyed and the list is emptied, so the log
        // restarts from empty instead of dropping only the oldest.
        if (list弹窗信息.Count >= 30)
        {
            for (int i = 0; i < list弹窗信息.Count; i++)
            {
                Destroy(list弹窗信息[i].gameObject);
            }
            list弹窗信息.Clear();
        }
    }

    /// <summary>
    /// Fills a top-level popup under tf顶级弹窗. Unlike 弹窗信息逻辑, these instances are not tracked or
    /// capped here.
    /// </summary>
    public void 顶级弹窗总逻辑(string text01, string text02, string text03, string text04)
    {
        GameObject go = Instantiate(item顶级弹窗, tf顶级弹窗);
        Transform tf = go.GetComponent<Transform>();

        tf.Find("Text01").GetComponent<Text>().text = text01;
        tf.Find("Text02").GetComponent<Text>().text = text02;
        tf.Find("Text03").GetComponent<Text>().text = text03;
        tf.Find("Text04").GetComponent<Text>().text = text04;
    }

    /// <summary>
    /// Tracks live message popups so 弹窗信息逻辑 can clear them at 30.
    /// </summary>
    List<GameObject> list弹窗信息 = new List<GameObject>();
    int GetMoney()
    {
        return DataManager.Instance.list基础信息[0].Money;
    }

    int GetStar()
    {
        return DataManager.Instance.list基础信息[0].Star;
    }

    /// <summary>
    /// Item信息
    /// </summary>
    public void Init界面(GameObject item, Transform tf, List<Data小吃> listType, List<GameObject> tempList)
    {
        // Builds exactly five rows, so listType needs at least five entries. Each row is appended
        // to tempList, whose indices then match listType for the upgrade, re-roll and unlock
        // handlers.
        for (int i = 0; i < 5; i++)
        {
            GameObject go = Instantiate(item, tf);
            Transform tf2 = go.GetComponent<Transform>();

            Data小吃 data = listType[i];
            go.name = data.Name;
            tf2.Find("Name").GetComponent<Text>().text = data.Name;
            tf2.Find("Money").GetComponent<Text>().text = "单价:" + 根据配方和系数返回价格(data.配方, data.递增Money, data.标准Money);
            tf2.Find("Speed").GetComponent<Text>().text = "速度:1份/" + 根据厨艺返回速度(data.厨艺) + "秒";
            //容量
            tf2.Find("容量").Find("容量").GetComponent<Text>().text = "容量:" + data.容量级别;
            tf2.Find("容量").Find("Level").Find("Text").GetComponent<Text>().text = "LV:" + data.容量级别;
            // The capacity upgrade costs level times 10 (level 3 costs 30 coins), the same formula
            // that 小吃容量升级 charges.
            tf2.Find("容量").Find("Money").GetComponent<Text>().text = "需铜币:" + data.容量级别 * 10;
            //配方
            tf2.Find("配方").Find("Level").GetComponent<Image>().sprite = list配方Sprite[根据配方或厨艺返回背景(data.配方)];
            tf2.Find("配方").Find("Level").Find("Text").GetComponent<Text>().text = data.配方;
            //厨艺
            tf2.Find("厨艺").Find("Level").GetComponent<Image>().sprite = list厨艺Sprite[根据配方或厨艺返回背景(data.厨艺)];
            tf2.Find("厨艺").Find("Level").Find("Text").GetComponent<Text>().text = data.厨艺;

            tf2.transform.Find("解锁").Find("Money").GetComponent<Text>().text = "需铜币:" + data.解锁费用;

            // Top tiers (传说 recipe, 食神 skill) cannot be improved, so their re-roll buttons are
            // hidden. Capacity 100 likewise hides the upgrade controls, and an unlocked dish hides
            // its unlock panel.
            if (data.配方 == "传说")
            {
                tf2.Find("配方").Find("铜币随机").gameObject.SetActive(false);
                tf2.Find("配方").Find("星星随机").gameObject.SetActive(false);
            }
            if (data.厨艺 == "食神")
            {
                tf2.Find("厨艺").Find("铜币随机").gameObject.SetActive(false);
                tf2.Find("厨艺").Find("星星随机").gameObject.SetActive(false);
            }
            if (data.容量级别 >= 100)
            {
                tf2.transform.Find("容量").Find("升级Button").gameObject.SetActive(false);
                tf2.Find("容量").Find("Money").gameObject.SetActive(false);
            }
            if (data.是否解锁 == true)
            {
                tf2.Find("解锁").gameObject.SetActive(false);
            }

            tempList.Add(go);
        }
    }

    /// <summary>
    /// 小吃容量升级
    /// </summary>
    public void 小吃容量升级(int index, List<Data小吃> list小吃, List<GameObject> list类别)
    {
        Data小吃 data = list小吃[index];

        // The charge uses the level before it is incremented: at level 7 the player pays 70 and
        // reaches level 8. Without enough money nothing changes and the error sound plays.
        int result = data.容量级别 * 10;
        if (DataManager.Instance.list基础信息[0].Money >= result)
        {
            DataManager.Instance.list基础信息[0].Money -= result;

            data.容量级别++;

            for (int i = 0; i < DataManager.Instance.list首页小吃.Count; i++)
            {
                Data首页小吃 data2 = DataManager.Instance.list首页小吃[i];

                if (data2.Name == data.Name)
                {
                    // The home entry's 最大容量 follows the capacity level, and only the first entry
                    // with the same name is updated.
                    DataManager.Instance.list首页小吃[i].最大容量 = data.容量级别;
                    list首页小吃Go[i].GetComponent<主页小吃>().SetData(data2);
                    break;
                }
            }

            moneyText.text = "" + DataManager.Instance.list基础信息[0].Money;

            //游戏界面的信息刷新
            list类别[index].transform.Find("容量").Find("容量").GetComponent<Text>().text = "容量:" + data.容量级别;
            list类别[index].transform.Find("容量").Find("Level").Find("Text").GetComponent<Text>().text = "LV:" + data.容量级别;
            // The price label now shows the cost of the next upgrade, based on the new level.
            list类别[index].transform.Find("容量").Find("Money").GetComponent<Text>().text = "需铜币:" + data.容量级别 * 10;
            //如果达到最大值，消失
            if (data.容量级别 >= 100)
            {
                list类别[index].transform.Find("容量").Find("升级Button").GetComponent<Button>().gameObject.SetActive(false);
                list类别[index].transform.Find("容量").Find("Money").GetComponent<Text>().gameObject.SetActive(false);
            }

            AudioManager.Instance.按键();
        }
        else
        {
            AudioManager.Instance.错误提示();
        }
    }

    /// <summary>
    /// 配方厨艺随机总逻辑
    /// </summary>
    public void 配方厨艺随机总逻辑(string typeMoney, string type类别, List<GameObject> tempList, int index, List<Data小吃> listType)
    {
        Data小吃 data = listType[index];

        // The roll happens before the payment check, but its result is applied only after money or
        // stars are taken.
        string result随机结果 = 配方厨艺随机结果(type类别, typeMoney);
        int result随机对比值 = 根据配方厨艺返回对比值(result随机结果);
        // Current tiers are read back from the row's label text, not from data, so the labels must
        // hold tier names that 根据配方厨艺返回对比值 recognises.
        int result配方对比值 = 根据配方厨艺返回对比值(tempList[index].transform.Find("配方").Find("Level").Find("Text").GetComponent<Text>().text);
        int result厨艺对比值 = 根据配方厨艺返回对比值(tempList[index].transform.Find("厨艺").Find("Level").Find("Text").GetComponent<Text>().text);

        //铜币随机
        if (typeMoney == "铜币")
        {
            // A coin re-roll costs 10 coins and a star re-roll costs 1 star. The payment is spent
            // even when the roll is no better than the current tier.
            if (DataManager.Instance.list基础信息[0].Money >= 10)
            {
                DataManager.Instance.list基础信息[0].Money -= 10;
                moneyText.text = "" + DataManager.Instance.list基础信息[0].Money;
                //游戏界面的信息刷新，配方、厨艺、售价、速度
                配方厨艺随机结果(type类别, result随机对比值, result配方对比值, result厨艺对比值, tempList, index, result随机结果, data);
                AudioManager.Instance.升级();
            }
            else
            {
                AudioManager.Instance.错误提示();
            }
        }
        //星星数量随机
        if (typeMoney == "星星")
        {
            if (DataManager.Instance.list基础信息[0].Star >= 1)
            {
                DataManager.Instance.list基础信息[0].Star -= 1;
                starText.text = "" + DataManager.Instance.list基础信息[0].Star;
                //游戏界面的信息刷新，配方、厨艺、售价、速度
                配方厨艺随机结果(type类别, result随机对比值, result配方对比值, result厨艺对比值, tempList, index, result随机结果, data);
                AudioManager.Instance.升级();
            }
            else
            {
                AudioManager.Instance.错误提示();
            }
        }
        //如果是传说配方和食神厨艺，随机按钮消失
        if (data.配方 == "传说")
        {
            tempList[index].transform.Find("配方").Find("铜币随机").GetComponent<Button>().gameObject.SetActive(false);
            tempList[index].transform.Find("配方").Find("星星随机").GetComponent<Button>().gameObject.SetActive(false);
        }
        if (data.厨艺 == "食神")
        {
            tempList[index].transform.Find("厨艺").Find("铜币随机").GetComponent<Button>().gameObject.SetActive(false);
            tempList[index].transform.Find("厨艺").Find("星星随机").GetComponent<Button>().gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 随机结果应用逻辑
    /// </summary>
    void 配方厨艺随机结果(string type类别, int result随机对比值, int result配方对比值, int result厨艺对比值, List<GameObject> tempList, int index, string result, Data小吃 data)
    {
        if (type类别 == "配方")
        {
            // The comparison is strictly greater, so an equal or lower roll leaves the recipe
            // unchanged. For example, current 稀有 (2) with a roll of 惊世 (3) upgrades, while a roll
            // of 普通 (1) does nothing.
            if (result随机对比值 > result配方对比值)
            {
                tempList[index].transform.Find("配方").Find("Level").Find("Text").GetComponent<Text>().text = result;
                tempList[index].transform.Find("配方").Find("Level").GetComponent<Image>().sprite = list配方Sprite[根据配方或厨艺返回背景(result)];
                data.配方 = result;

                for (int i = 0; i < DataManager.Instance.list首页小吃.Count; i++)
                {
                    Data首页小吃 data2 = DataManager.Instance.list首页小吃[i];

                    if (DataManager.Instance.list首页小吃[i].Name == data.Name)
                    {
                        // The price is recomputed from the new recipe and stored in the home
                        // entry, along with the recipe name, before the home item refreshes.
                        DataManager.Instance.list首页小吃[i].Money = 根据配方和系数返回价格(data.配方, data.递增Money, data.标准Money);
                        DataManager.Instance.list首页小吃[i].配方 = data.配方;
                        list首页小吃Go[i].GetComponent<主页小吃>().SetData(data2);
                        break;
                    }
                }

                tempList[index].transform.Find("Money").GetComponent<Text>().text = "单价:" + 根据配方和系数返回价格(data.配方, data.递增Money, data.标准Money);
            }
        }
        if (type类别 == "厨艺")
        {
            if (result随机对比值 > result厨艺对比值)
            {
                tempList[index].transform.Find("厨艺").Find("Level").Find("Text").GetComponent<Text>().text = result;
                tempList[index].transform.Find("厨艺").Find("Level").GetComponent<Image>().sprite = list厨艺Sprite[根据配方或厨艺返回背景(result)];
                data.厨艺 = result;

                for (int i = 0; i < DataManager.Instance.list首页小吃.Count; i++)
                {
                    if (DataManager.Instance.list首页小吃[i].Name == data.Name)
                    {
                        Data首页小吃 data2 = DataManager.Instance.list首页小吃[i];
                        // Speed (seconds per portion) is recomputed from the new skill tier.
                        DataManager.Instance.list首页小吃[i].Speed = 根据厨艺返回速度(data.厨艺);
                        list首页小吃Go[i].GetComponent<主页小吃>().SetData(data2);
                        break;
                    }
                }

                tempList[index].transform.Find("Speed").GetComponent<Text>().text = "速度:1份/" + 根据厨艺返回速度(data.厨艺) + "秒";
            }
        }
    }

    /// <summary>
    /// 小吃解锁
    /// </summary>
    public void 小吃解锁(int index, List<Data小吃> listType, List<GameObject> tempList, int 小吃类别)
    {
        Data小吃 data轻源 = listType[index];
        Data基础信息 info = DataManager.Instance.list基础信息[0];

        // The unlock cost is taken from the shared first list基础信息 entry; without enough money
        // nothing changes.
        if (info.Money >= data轻源.解锁费用)
        {
            info.Money -= data轻源.解锁费用;
            data轻源.是否解锁 = true;
            tempList[index].transform.Find("解锁").gameObject.SetActive(false);
            Instance.moneyText.text = "" + info.Money;

            //塞入首界面小吃信息
            int RePrice = 根据配方和系数返回价格(data轻源.配方, data轻源.递增Money, data轻源.标准Money);
            int ReSpeed = 根据厨艺返回速度(data轻源.厨艺);
            // The new home entry takes the current price, speed and capacity level. Its GameObject
            // is appended to list首页小吃Go right after, which keeps the indices aligned.
            Data首页小吃 dataHome = new Data首页小吃(data轻源.Name, RePrice, ReSpeed, data轻源.容量级别, 小吃类别, data轻源.配方, 0);
            DataManager.Instance.list首页小吃.Add(dataHome);

            // 小吃类别 picks both the stored category and the parent transform for the new item.
            Transform tf = list小吃分类Tf[小吃类别];
            GameObject go = Instantiate(主页小吃Item, tf);
            go.GetComponent<主页小吃>().SetData(dataHome);
            list首页小吃Go.Add(go);

            AudioManager.Instance.按键();
        }
        else
        {
            AudioManager.Instance.错误提示();
        }
    }

    /// <summary>
    /// 级别随机结果
    /// </summary>
    private string 配方厨艺随机结果(string type类别, string typeMoney)
    {
        // Stays null if type类别 is neither 配方 nor 厨艺.
        string result = null;

        // Tier odds over 1..100: 1-50 gives the first tier (50%), 51-80 the second (30%), 81-95
        // the third (15%) and 96-99 the fourth (4%). A roll of 100 gives the fifth tier only for
        // star re-rolls and the fourth tier for coin re-rolls, so coins reach at most the fourth
        // tier, with 5% odds.
        int randon = Random.Range(1, 101);
        if (randon >= 1 && randon <= 50)
        {
            if (type类别 == "配方")
            {
                result = "普通";
            }
            if (type类别 == "厨艺")
            {
                result = "初级";
            }
        }

        if (randon >= 51 && randon <= 80)
        {
            if (type类别 == "配方")
            {
                result = "稀有";
            }
            if (type类别 == "厨艺")
            {
                result = "中级";
            }
        }

        if (randon >= 81 && randon <= 95)
        {
            if (type类别 == "配方")
            {
                result = "惊世";
            }
            if (type类别 == "厨艺")
            {
                result = "高级";
            }
        }

        if (randon >= 96 && randon <= 99)
        {
            if (type类别 == "配方")
            {
                result = "绝世";
            }
            if (type类别 == "厨艺")
            {
                result = "特级";
            }
        }

        if (randon == 100)
        {
            if (typeMoney == "星星")
            {
                if (type类别 == "配方")
                {
                    result = "传说";
                }
                if (type类别 == "厨艺")
                {
                    result = "食神";
                }
            }
            if (typeMoney == "铜币")
            {
                if (type类别 == "配方")
                {
                    result = "绝世";
                }
                if (type类别 == "厨艺")
                {
                    result = "特级";
                }
            }
        }

        return result;
    }

    /// <summary>
    /// 根据 配方类别、递增基础 和 标准 返回价格
    /// </summary>
    public int 根据配方和系数返回价格(string 配方, int 递增Money, int 标准Money)
    {
        // The multiplier per recipe tier is 0, 2, 4, 6 or 10, and unknown names count as 普通. For
        // example, 稀有 with 标准Money 12 and 递增Money 3 gives 12 + 2*3 = 18.
        int xishu = 0;
        if (配方 == "普通") { xishu = 0; }
        if (配方 == "稀有") { xishu = 2; }
        if (配方 == "惊世") { xishu = 4; }
        if (配方 == "绝世") { xishu = 6; }
        if (配方 == "传说") { xishu = 10; }
        return 标准Money + (xishu * 递增Money);
    }

    /// <summary>
    /// 根据厨艺类别返回 速度
    /// </summary>
    public int 根据厨艺返回速度(string 厨艺)
    {
        // Seconds per portion, shown as 1份/N秒: 10, 8, 6, 4 and 1 from 初级 to 食神. An unknown name
        // gives 0.
        int result = 0;
        if (厨艺 == "初级") { result = 10; }
        if (厨艺 == "中级") { result = 8; }
        if (厨艺 == "高级") { result = 6; }
        if (厨艺 == "特级") { result = 4; }
        if (厨艺 == "食神") { result = 1; }
        return result;
    }

    /// <summary>
    /// 根据配方或厨艺返回背景换算
    /// </summary>
    public int 根据配方或厨艺返回背景(string 配方或厨艺)
    {
        // Maps both tier scales to sprite indices: the first three tiers share index 0, the fourth
        // uses 1 and the fifth uses 2. Unknown names fall back to 0.
        int result = 0;
        if (配方或厨艺 == "普通" || 配方或厨艺 == "初级") { return 0; }
        if (配方或厨艺 == "稀有" || 配方或厨艺 == "中级") { return 0; }
        if (配方或厨艺 == "惊世" || 配方或厨艺 == "高级") { return 0; }
        if (配方或厨艺 == "绝世" || 配方或厨艺 == "特级") { return 1; }
        if (配方或厨艺 == "传说" || 配方或厨艺 == "食神") { return 2; }
        return result;
    }

    /// <summary>
    /// 根据级别别返回对比值
    /// </summary>
    public int 根据配方厨艺返回对比值(string type)
    {
        // Ranks recipe and skill tiers on one 1..5 scale so a roll can be compared with the
        // current tier. An unknown name ranks 0, below every real tier.
        int result = 0;
        if (type == "普通" || type == "初级") { result = 1; }
        if (type == "稀有" || type == "中级") { result = 2; }
        if (type == "惊世" || type == "高级") { result = 3; }
        if (type == "绝世" || type == "特级") { result = 4; }
        if (type == "传说" || type == "食神") { result = 5; }
        return result;
    }
}
