/// <summary>
/// Plain data holders for the game state. Each class keeps private fields behind get/set properties
/// and has a parameterless constructor plus one that sets every field. None of them checks values;
/// limits are applied where the data is used, for instance 设施Panel charges Level * 100 and stops at
/// level 100, and 主页小吃 clamps 当前容量 at 100.
/// </summary>
public class Data基础信息
{
    private int money;
    private int star;

    public Data基础信息()
    { }

    /// <summary>
    /// Money and Star are read and written through DataManager.list基础信息[0]: a sale in 主页小吃 adds to
    /// Money, a facility upgrade subtracts from it, and a lucky sale adds one Star.
    /// </summary>
    public Data基础信息(int money ,int star)
    {
        this.money = money;
        this.star = star;
    }
    
    public int Money { get => money; set => money = value; }
    public int Star { get => star; set => star = value; }
}

public class Data小吃
{
    private string name;
    private bool 是否解锁m;
    private int 解锁费用m;
    private int m标准Money;
    private int m递增Money;
    private int 容量级别m;
    private string 配方m;
    private string 厨艺m;

    public Data小吃()
    { }

    /// <summary>
    /// Arguments map one to one onto the fields in declaration order, so swapping two arguments of
    /// the same type still compiles.
    /// </summary>
    public Data小吃(string name, bool 是否解锁m, int 解锁费用m, int m标准Money, int m递增Money, int 容量级别m, string 配方m, string 厨艺m)
    {
        this.name = name;
        this.是否解锁m = 是否解锁m;
        this.解锁费用m = 解锁费用m;
        this.m标准Money = m标准Money;
        this.m递增Money = m递增Money;
        this.容量级别m = 容量级别m;
        this.配方m = 配方m;
        this.厨艺m = 厨艺m;
    }

    public string Name { get => name; set => name = value; }
    public bool 是否解锁 { get => 是否解锁m; set => 是否解锁m = value; }
    public int 解锁费用 { get => 解锁费用m; set => 解锁费用m = value; }
    public int 标准Money { get => m标准Money; set => m标准Money = value; }
    public int 递增Money { get => m递增Money; set => m递增Money = value; }
    public int 容量级别 { get => 容量级别m; set => 容量级别m = value; }
    public string 配方 { get => 配方m; set => 配方m = value; }
    public string 厨艺 { get => 厨艺m; set => 厨艺m = value; }
}

public class Data首页小吃
{
    private string name;
    private int money;
    private int speed;
    private int 最大容量m;
    private int 小吃类别m;
    private string 配方m;
    private int 当前容量m;

    public Data首页小吃()
    { }

    /// <summary>
    /// 主页小吃 reads Speed 1 as "pick a random 0.5 to 1 second cook time" and any other value as the
    /// time in seconds; a 配方 equal to "传说" gives each sale a 1% Star bonus.
    /// </summary>
    public Data首页小吃(string name, int money, int speed, int 最大容量m, int 小吃类别m, string 配方m, int 当前容量m)
    {
        this.name = name;
        this.money = money;
        this.speed = speed;
        this.最大容量m = 最大容量m;
        this.小吃类别m = 小吃类别m;
        this.配方m = 配方m;
        this.当前容量m = 当前容量m;
    }

    public string Name { get => name; set => name = value; }
    public int Money { get => money; set => money = value; }
    public int Speed { get => speed; set => speed = value; }
    public int 最大容量 { get => 最大容量m; set => 最大容量m = value; }
    public int 小吃类别 { get => 小吃类别m; set => 小吃类别m = value; }
    public string 配方 { get => 配方m; set => 配方m = value; }
    public int 当前容量 { get => 当前容量m; set => 当前容量m = value; }
}

public class Data设施
{
    private string name;
    private string explain;
    private int level;

    /// <summary>
    /// Level drives both the upgrade price (Level * 100) and the figures 主页设施 derives from the
    /// first four entries.
    /// </summary>
    public Data设施(string name, string explain, int level)
    {
        this.name = name;
        this.explain = explain;
        this.level = level;
    }

    public Data设施()
    {}
     
    public string Name { get => name; set => name = value; }
    public string Explain { get => explain; set => explain = value; }
    public int Level { get => level; set => level = value; }
}
