/*
 * Checks grade lookups, level caps, grade rolls and the stock bonus by driving GameManager and the
 * built scene through the SceneTest helpers. Each scene test edits DataManager lists in the
 * StartScene action, so the edits are in place before the first frame runs every Start, then
 * clicks buttons by hierarchy path and reads their texts.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on: grades, caps and the star-only top grade.</summary>
public class RuleTests : SceneTest
{
    /// <summary>
    /// Each row pairs a recipe grade with the skill grade of the same rank; an unknown name falls
    /// back to price 10 and zero seconds, rank and sprite.
    /// </summary>
    [Theory]
    [InlineData("普通", "初级", 10, 10, 1, 0)]
    [InlineData("稀有", "中级", 14, 8, 2, 0)]
    [InlineData("惊世", "高级", 18, 6, 3, 0)]
    [InlineData("绝世", "特级", 22, 4, 4, 1)]
    [InlineData("传说", "食神", 30, 1, 5, 2)]
    [InlineData("?", "?", 10, 0, 0, 0)]
    public void GradesSetPriceSecondsRankAndSprite(string recipe, string skill, int price, int seconds, int rank, int sprite)
    {
        GameManager game = new GameObject("GameManager").AddComponent<GameManager>();

        Assert.Equal(price, game.根据配方和系数返回价格(recipe, 2, 10));
        Assert.Equal(seconds, game.根据厨艺返回速度(skill));
        Assert.Equal(rank, game.根据配方厨艺返回对比值(recipe));
        Assert.Equal(rank, game.根据配方厨艺返回对比值(skill));
        Assert.Equal(sprite, game.根据配方或厨艺返回背景(recipe));
        Assert.Equal(sprite, game.根据配方或厨艺返回背景(skill));
    }

    [Fact]
    public void CapacityStopsAtLevelHundredAndItsButtonHides()
    {
        StartScene(() =>
        {
            // The first dish is one step below the cap and the second is already at it.
            DataManager.Instance.list炒类[0].容量级别 = 99;
            DataManager.Instance.list炒类[1].容量级别 = 100;
        });
        // GameObject.Find skips inactive objects, so a hidden button reads as not shown.
        Assert.False(Shown("Canvas/炒饭Panel/Content/香肠炒饭/容量/升级Button"));
        Assert.False(Shown("Canvas/炒饭Panel/Content/香肠炒饭/容量/Money"));

        Click(经典炒饭 + "容量/升级Button");
        // The 99 to 100 step costs 990, taken from a starting balance of 1000.
        Assert.Equal(1000 - 990, Info.Money);
        Assert.Equal("LV:100", TextAt(经典炒饭 + "容量/Level/Text"));
        Assert.False(Shown(经典炒饭 + "容量/升级Button"));
        Assert.False(Shown(经典炒饭 + "容量/Money"));
    }

    [Fact]
    public void FacilityStopsAtLevelHundredAndItsButtonHides()
    {
        StartScene(() =>
        {
            DataManager.Instance.list设施[1].Level = 99;
            DataManager.Instance.list设施[2].Level = 100;
            Info.Money = 10000;
        });
        Assert.False(Shown("Canvas/设施Panel/Content/卫生间/升级Button"));

        Click("Canvas/设施Panel/Content/休息室/升级Button");
        // 10000 minus 100 left means the 99 to 100 facility step costs 9900.
        Assert.Equal(100, Info.Money);
        Assert.Equal("LV:100", TextAt("Canvas/设施Panel/Content/休息室/Level/Text"));
        Assert.Equal("双份几率:50%", TextAt("Canvas/主页设施/text休息室"));
        Assert.False(Shown("Canvas/设施Panel/Content/休息室/升级Button"));
    }

    [Fact]
    public void OnlyStarRollsReachTheTopGradeWhichHidesTheRollButtons()
    {
        // A fixed seed makes the roll sequence repeatable.
        Random.InitState(11);
        StartScene(() => Info.Money = 100000);
        Data小吃 dish = DataManager.Instance.list炒类[0];
        for (int i = 0; i < 500; i++)
        {
            Click(经典炒饭 + "配方/铜币随机");
        }
        // 500 coin rolls stop one grade short of the top.
        Assert.Equal("绝世", dish.配方);

        Info.Star = 5000;
        // The loop ends as soon as the top grade appears, within 5000 tries.
        for (int i = 0; i < 5000 && dish.配方 != "传说"; i++)
        {
            Click(经典炒饭 + "配方/星星随机");
        }
        Assert.Equal("传说", TextAt(经典炒饭 + "配方/Level/Text"));
        Assert.Equal("单价:30", TextAt(经典炒饭 + "Money"));
        Assert.False(Shown(经典炒饭 + "配方/铜币随机"));
        Assert.False(Shown(经典炒饭 + "配方/星星随机"));
        Assert.True(Shown(经典炒饭 + "厨艺/星星随机"));
    }

    [Fact]
    public void TheTenPortionBonusOfAOneSecondStallStopsTheStockAtHundred()
    {
        Random.InitState(5);
        StartScene(() => DataManager.Instance.list设施[0].Level = 0);
        Click(经典炒饭 + "解锁/解锁Button");
        Data首页小吃 stall = DataManager.Instance.list首页小吃[0];
        stall.Speed = 1;
        stall.最大容量 = 100;
        stall.当前容量 = 95;
        // This runs for at most 2000 simulated seconds at 60 frames each.
        for (int frame = 0; frame < 60 * 2000 && stall.当前容量 != 100; frame++)
        {
            Engine.RunFrame(1f / 60);
            // A normal one-portion gain is undone, so the stock can reach exactly 100 only through
            // the ten-portion bonus: 95 plus 10 would be 105, and it must stop at 100.
            if (stall.当前容量 == 96)
            {
                stall.当前容量 = 95;
            }
        }
        Assert.Equal(100, stall.当前容量);
        Assert.Equal("100", TextAt(Stall + "容量"));
        Assert.Equal("食神级经典炒饭", TextAt("Canvas/tf顶级弹窗/item顶级弹窗(Clone)/Text02"));
        Assert.Equal("增加十份", TextAt("Canvas/tf顶级弹窗/item顶级弹窗(Clone)/Text04"));
    }
}
