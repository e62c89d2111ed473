using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job of the game, through the scene that player/ builds.</summary>
public class JobTests : SceneTest
{
    [Fact]
    public void NewGameShowsMoneyStarsDishesAndFacilities()
    {
        StartScene();

        Assert.Equal("1000", TextAt("Canvas/Money"));
        Assert.Equal("30", TextAt("Canvas/Star"));
        foreach (string panel in new[] { "炒饭Panel", "套餐Panel", "盖浇Panel", "卤味Panel", "汤类Panel" })
        {
            Assert.Equal(5, Tf("Canvas/" + panel + "/Content").childCount);
        }
        Assert.Equal("单价:10", TextAt(经典炒饭 + "Money"));
        Assert.Equal("速度:1份/10秒", TextAt(经典炒饭 + "Speed"));
        Assert.Equal("容量:1", TextAt(经典炒饭 + "容量/容量"));
        Assert.Equal("需铜币:100", TextAt(经典炒饭 + "解锁/Money"));
        Assert.Equal("单价:40", TextAt("Canvas/盖浇Panel/Content/香辣肥肠盖浇饭/Money"));
        Assert.Equal("需铜币:10000", TextAt("Canvas/汤类Panel/Content/党参猪心汤/解锁/Money"));
        Assert.Equal("LV:5", TextAt("Canvas/设施Panel/Content/店等级/Level/Text"));
        Assert.Equal("需铜元:500", TextAt("Canvas/设施Panel/Content/店等级/Money"));
        Assert.Equal("客流量:1/秒", TextAt("Canvas/主页设施/text店等级"));
        Assert.Equal("双份几率:0%", TextAt("Canvas/主页设施/text休息室"));
        Assert.Equal("汤类几率:20%", TextAt("Canvas/主页设施/text卫生间"));
        Assert.Equal("卤味几率:20%", TextAt("Canvas/主页设施/text快递柜"));
    }

    [Fact]
    public void UnlockingTakesTheFeeAndAddsAStallUnderItsOwnCategory()
    {
        StartScene();
        string[,] dishes = { { "炒饭", "经典炒饭" }, { "套餐", "经典套餐" }, { "盖浇", "家常豆腐盖浇饭" }, { "卤味", "豆干" }, { "汤类", "紫菜鸡蛋汤" } };
        for (int i = 0; i < 5; i++)
        {
            string item = "Canvas/" + dishes[i, 0] + "Panel/Content/" + dishes[i, 1] + "/";
            Click(item + "解锁/解锁Button");
            Engine.RunFrame(1f / 60);

            Assert.Equal(900 - 100 * i, Info.Money);
            Assert.Equal(Info.Money.ToString(), TextAt("Canvas/Money"));
            Assert.False(Shown(item + "解锁"));
            Assert.Equal(dishes[i, 1], TextAt("Canvas/" + dishes[i, 0] + "/主页小吃Item(Clone)/Name"));
        }

        Info.Money = 999;
        Click("Canvas/炒饭Panel/Content/香肠炒饭/解锁/解锁Button");
        Assert.Equal(999, Info.Money);
        Assert.True(Shown("Canvas/炒饭Panel/Content/香肠炒饭/解锁"));
        Assert.False(DataManager.Instance.list炒类[1].是否解锁);
        Assert.Equal(1, Tf("Canvas/炒饭").childCount);
        Assert.Equal(5, DataManager.Instance.list首页小吃.Count);
    }

    [Fact]
    public void AStallCooksOnePortionPerSpeedSecondsUpToItsCapacity()
    {
        // Shop level 0 stops the sales, so the stock only cooks.
        StartScene(() => DataManager.Instance.list设施[0].Level = 0);
        Click(经典炒饭 + "解锁/解锁Button");

        Wait(9.9f);
        Assert.Equal("0", TextAt(Stall + "容量"));
        Assert.True(Shown(Stall + "CD"));
        Wait(0.2f);
        Assert.Equal("1", TextAt(Stall + "容量"));
        Wait(30);
        Assert.Equal(1, DataManager.Instance.list首页小吃[0].当前容量);
        Assert.False(Shown(Stall + "CD"));
    }

    [Fact]
    public void ATickSellsAStockedStallAndReportsDishesNotUnlocked()
    {
        UnityEngine.Random.InitState(7);
        StartScene();
        Click(经典炒饭 + "解锁/解锁Button");
        DataManager.Instance.list首页小吃[0].当前容量 = 1;
        bool sold = false, missing = false;
        for (int frame = 0; frame < 60 * 120 && !(sold && missing); frame++)
        {
            Engine.RunFrame(1f / 60);
            foreach (Text text in FeedTexts("Text02"))
            {
                missing |= text.text != "经典炒饭" && text.color.Equals(Color.red);
            }
            if (!sold && Info.Money > 900)
            {
                sold = true;
                Assert.Equal(910, Info.Money);
                Assert.Equal("910", TextAt("Canvas/Money"));
                Assert.Equal("0", TextAt(Stall + "容量"));
                Assert.Equal("+10", TextAt(Stall + "飘字Position/item主页小吃飘字(Clone)/Text"));
                Transform line = Array.Find(FeedTexts("Text02"), t => t.text == "经典炒饭").transform.parent;
                Assert.Equal("出售:", line.Find("Text01").GetComponent<Text>().text);
                Assert.Equal("10", line.Find("Text04").GetComponent<Text>().text);
                Assert.Equal(Color.green, line.Find("Text02").GetComponent<Text>().color);
                Assert.Equal(Color.green, line.Find("Text04").GetComponent<Text>().color);
            }
        }
        Assert.True(sold);
        Assert.True(missing);
    }

    [Fact]
    public void TheFeedEmptiesWhenItReachesThirtyLines()
    {
        StartScene();
        for (int i = 0; i < 29; i++)
        {
            GameManager.Instance.弹窗信息逻辑("没有:", "豆干", "", "", "没有");
        }
        Engine.RunFrame(1f / 60);
        Assert.Equal(29, Tf("Canvas/scrollRect/信息弹窗Tf").childCount);

        GameManager.Instance.弹窗信息逻辑("没有:", "豆干", "", "", "没有");
        Engine.RunFrame(1f / 60);
        Assert.Equal(0, Tf("Canvas/scrollRect/信息弹窗Tf").childCount);
    }

    [Fact]
    public void CapacityUpgradeCostsTenPerLevelAndRaisesTheStallsCapacity()
    {
        StartScene();
        Click(经典炒饭 + "解锁/解锁Button");
        Click(经典炒饭 + "容量/升级Button");
        Click(经典炒饭 + "容量/升级Button");

        Assert.Equal(900 - 10 - 20, Info.Money);
        Assert.Equal("870", TextAt("Canvas/Money"));
        Assert.Equal("LV:3", TextAt(经典炒饭 + "容量/Level/Text"));
        Assert.Equal("容量:3", TextAt(经典炒饭 + "容量/容量"));
        Assert.Equal("需铜币:30", TextAt(经典炒饭 + "容量/Money"));
        Assert.Equal(3, DataManager.Instance.list首页小吃[0].最大容量);

        Info.Money = 29;
        Click(经典炒饭 + "容量/升级Button");
        Assert.Equal(29, Info.Money);
        Assert.Equal(3, DataManager.Instance.list炒类[0].容量级别);
    }

    [Fact]
    public void RollsCostCoinsOrStarsAndAHigherGradeUpdatesPanelAndStall()
    {
        UnityEngine.Random.InitState(3);
        StartScene();
        Click(经典炒饭 + "解锁/解锁Button");
        Data小吃 dish = DataManager.Instance.list炒类[0];
        Data首页小吃 stall = DataManager.Instance.list首页小吃[0];

        int coinRolls = 0;
        while (dish.配方 == "普通" && coinRolls < 50)
        {
            Click(经典炒饭 + "配方/铜币随机");
            coinRolls++;
        }
        Assert.Equal(900 - 10 * coinRolls, Info.Money);
        Assert.Equal(dish.配方, TextAt(经典炒饭 + "配方/Level/Text"));
        int price = GameManager.Instance.根据配方和系数返回价格(dish.配方, 2, 10);
        Assert.True(price > 10);
        Assert.Equal("单价:" + price, TextAt(经典炒饭 + "Money"));
        Assert.Equal(price, stall.Money);
        Assert.Equal(dish.配方, stall.配方);

        int starRolls = 0;
        while (dish.厨艺 == "初级" && starRolls < 30)
        {
            Click(经典炒饭 + "厨艺/星星随机");
            starRolls++;
        }
        Assert.Equal(30 - starRolls, Info.Star);
        Assert.Equal(Info.Star.ToString(), TextAt("Canvas/Star"));
        Assert.Equal(dish.厨艺, TextAt(经典炒饭 + "厨艺/Level/Text"));
        int seconds = GameManager.Instance.根据厨艺返回速度(dish.厨艺);
        Assert.True(seconds < 10);
        Assert.Equal("速度:1份/" + seconds + "秒", TextAt(经典炒饭 + "Speed"));
        Assert.Equal(seconds, stall.Speed);

        Info.Money = 9;
        Info.Star = 0;
        string recipe = dish.配方, skill = dish.厨艺;
        for (int i = 0; i < 20; i++)
        {
            Click(经典炒饭 + "配方/铜币随机");
            Click(经典炒饭 + "厨艺/星星随机");
        }
        Assert.Equal(9, Info.Money);
        Assert.Equal(0, Info.Star);
        Assert.Equal(recipe, dish.配方);
        Assert.Equal(skill, dish.厨艺);
    }

    [Fact]
    public void FacilityUpgradeCostsLevelTimesHundredAndRefreshesTheRates()
    {
        StartScene();
        Click("Canvas/设施Panel/Content/休息室/升级Button");
        Click("Canvas/设施Panel/Content/休息室/升级Button");

        Assert.Equal(1000 - 0 - 100, Info.Money);
        Assert.Equal("900", TextAt("Canvas/Money"));
        Assert.Equal("LV:2", TextAt("Canvas/设施Panel/Content/休息室/Level/Text"));
        Assert.Equal("需铜元:200", TextAt("Canvas/设施Panel/Content/休息室/Money"));
        Assert.Equal("双份几率:1%", TextAt("Canvas/主页设施/text休息室"));

        Info.Money = 499;
        Click("Canvas/设施Panel/Content/店等级/升级Button");
        Assert.Equal(499, Info.Money);
        Assert.Equal(5, DataManager.Instance.list设施[0].Level);
        Assert.Equal("LV:5", TextAt("Canvas/设施Panel/Content/店等级/Level/Text"));
    }

    [Fact]
    public void TopPopupShowsItsTextsAndGoesAfterFiveSecondsOrWhenClicked()
    {
        StartScene();
        GameManager.Instance.顶级弹窗总逻辑("触发:", "食神级经典炒饭", "效果:", "增加十份");
        Engine.RunFrame(1f / 60);
        string popup = "Canvas/tf顶级弹窗/item顶级弹窗(Clone)/";
        Assert.Equal("触发:", TextAt(popup + "Text01"));
        Assert.Equal("食神级经典炒饭", TextAt(popup + "Text02"));
        Assert.Equal("效果:", TextAt(popup + "Text03"));
        Assert.Equal("增加十份", TextAt(popup + "Text04"));
        Wait(4.9f);
        Assert.True(Shown(popup + "Text01"));
        Wait(0.2f);
        Assert.Equal(0, Tf("Canvas/tf顶级弹窗").childCount);

        GameManager.Instance.顶级弹窗总逻辑("出售:", "传说级经典炒饭", "获得:", "一颗星星");
        Engine.RunFrame(1f / 60);
        Click("Canvas/tf顶级弹窗/item顶级弹窗(Clone)");
        Engine.RunFrame(1f / 60);
        Assert.Equal(0, Tf("Canvas/tf顶级弹窗").childCount);
    }

    [Fact]
    public void SaleFloatIsGoneAfterSixTenthsOfASecond()
    {
        StartScene(() => DataManager.Instance.list设施[0].Level = 0);
        Click(经典炒饭 + "解锁/解锁Button");
        DataManager.Instance.list首页小吃[0].当前容量 = 1;
        GameManager.Instance.list首页小吃Go[0].GetComponent<主页小吃>().销售(1);

        Wait(0.55f);
        Assert.Equal(1, Tf(Stall + "飘字Position").childCount);
        Wait(0.1f);
        Assert.Equal(0, Tf(Stall + "飘字Position").childCount);
    }

    [Fact]
    public void QuittingAndPausingSaveWhatTheNextSceneLoads()
    {
        StartScene();
        Click(经典炒饭 + "解锁/解锁Button");
        Click("Canvas/设施Panel/Content/休息室/升级Button");
        Engine.SendApplicationPause(true);
        string paused = Directory.CreateTempSubdirectory().FullName;
        foreach (string file in Directory.GetFiles(folder))
        {
            File.Copy(file, Path.Combine(paused, Path.GetFileName(file)));
        }
        Click(经典炒饭 + "容量/升级Button");
        Engine.Quit();

        Assert.Equal(9, Directory.GetFiles(folder).Length);
        Assert.DoesNotContain("经典炒饭", File.ReadAllText(Path.Combine(folder, "炒类.txt")));
        StartScene();
        Assert.Equal(890, Info.Money);
        Assert.Equal("890", TextAt("Canvas/Money"));
        Assert.True(DataManager.Instance.list炒类[0].是否解锁);
        Assert.False(Shown(经典炒饭 + "解锁"));
        Assert.Equal("经典炒饭", TextAt(Stall + "Name"));
        Assert.Equal(2, DataManager.Instance.list首页小吃[0].最大容量);
        Assert.Equal("LV:1", TextAt("Canvas/设施Panel/Content/休息室/Level/Text"));
        Engine.Quit();

        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", paused);
        StartScene();
        Assert.Equal(900, Info.Money);
        Assert.Equal(1, DataManager.Instance.list首页小吃[0].最大容量);
        Assert.Equal(1, DataManager.Instance.list设施[1].Level);
    }

    [Fact]
    public void ASaveThatDoesNotDecryptLoadsAsMissingAndTheOtherListsAreKept()
    {
        StartScene();
        Click(经典炒饭 + "解锁/解锁Button");
        Click("Canvas/设施Panel/Content/休息室/升级Button");
        Engine.Quit();
        File.WriteAllText(Path.Combine(folder, "套餐.txt"), "not a save");

        StartScene();
        Assert.Equal(5, DataManager.Instance.list套餐.Count);
        Engine.Quit();
        StartScene();
        Assert.Equal(900, Info.Money);
        Assert.Single(DataManager.Instance.list首页小吃);
        Assert.Equal("经典套餐", DataManager.Instance.list套餐[0].Name);
        Assert.Equal(5, DataManager.Instance.list汤类.Count);
        Assert.Equal("LV:1", TextAt("Canvas/设施Panel/Content/休息室/Level/Text"));
    }

    [Fact]
    public void SlidersSetTheVolumesAndTheNextSceneReadsThem()
    {
        StartScene();
        AudioManager audio = AudioManager.Instance;
        Assert.Equal(0.1f, audio.slider背景音乐.value);
        Assert.Equal(0.5f, audio.slider其它音效.value);
        Assert.Equal(0.1f, audio.audioBg.volume);
        Assert.Equal(0.5f, audio.audio错误提示.volume);

        audio.slider其它音效.value = 0.8f;
        Assert.Equal(0.8f, audio.audio商品卖出.volume);
        Assert.Equal(0.8f, audio.audio升级.volume);
        Assert.Equal(0.8f, audio.audio按键.volume);
        Assert.Equal(0.8f, audio.audio错误提示.volume);
        Assert.Equal(0.1f, audio.audioBg.volume);
        Engine.Quit();

        StartScene();
        Assert.Equal(0.8f, AudioManager.Instance.slider其它音效.value);
        Assert.Equal(0.8f, AudioManager.Instance.audio升级.volume);
        Assert.Equal(0.1f, AudioManager.Instance.slider背景音乐.value);
    }

    [Fact]
    public void AdButtonsShowAndHideTheirPanelsAndAskTheAdManager()
    {
        StartScene();
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Click("Canvas/广告Controller/rewardLoad");
            Assert.True(Shown("Canvas/广告Controller/rewardPanel"));
            Click("Canvas/广告Controller/rewardPanel/rewardShow");
            Assert.False(Shown("Canvas/广告Controller/rewardPanel"));
            Click("Canvas/广告Controller/fullLoad");
            Assert.True(Shown("Canvas/广告Controller/fullPanel"));
            Click("Canvas/广告Controller/fullPanel/fullShow");
            Assert.False(Shown("Canvas/广告Controller/fullPanel"));
        }
        finally
        {
            Console.SetOut(console);
        }
        string said = output.ToString();
        int at = -1;
        foreach (string asked in new[] { "LoadRewardAd", "ShowRewardAd", "LoadFullScreenVideoAd", "ShowFullScreenVideoAd" })
        {
            Assert.True(said.IndexOf(asked) > at, asked);
            at = said.IndexOf(asked);
        }
    }

    static Text[] FeedTexts(string name)
    {
        Transform feed = Tf("Canvas/scrollRect/信息弹窗Tf");
        Text[] texts = new Text[feed.childCount];
        for (int i = 0; i < texts.Length; i++)
        {
            texts[i] = feed.GetChild(i).Find(name).GetComponent<Text>();
        }
        return texts;
    }
}
