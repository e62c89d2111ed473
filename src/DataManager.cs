/*
 * Loads eight lists of game data from files under Application.persistentDataPath and keeps them in
 * public fields for other code to reach through Instance. It writes them all back when the
 * component is destroyed or the app pauses. Each file holds a list serialized to JSON by LitJson,
 * encrypted with Rijndael in ECB mode and stored as Base64; 加密 and 解密 are the two halves of that
 * round trip. Every loader except the 首页小吃 one fills its list with built-in defaults when the file
 * is missing or cannot be read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using LitJson;

public class DataManager : MonoBehaviour
{
    public static DataManager Instance;
    /// <summary>
    /// This list gets no default entries, so it stays empty on a first run or after a failed load.
    /// </summary>
    public List<Data首页小吃> list首页小吃 = new List<Data首页小吃>();
    public List<Data基础信息> list基础信息 = new List<Data基础信息>();

    public List<Data小吃> list炒类 = new List<Data小吃>();
    public List<Data小吃> list套餐 = new List<Data小吃>();
    public List<Data小吃> list盖浇 = new List<Data小吃>();
    public List<Data小吃> list卤味 = new List<Data小吃>();
    public List<Data小吃> list汤类 = new List<Data小吃>();
    public List<Data设施> list设施 = new List<Data设施>();

    /// <summary>
    /// Starting money and stars go only into the single default Data基础信息 record.
    /// </summary>
    private int 初始Money = 1000;
    private int 初始Star = 30;
    /// <summary>
    /// The five unlock fees go, in order, to the five default entries of every dish list: the first
    /// entry gets 100 and the fifth gets 10000.
    /// </summary>
    private int 一档解锁费 = 100;
    private int 二档解锁费 = 1000;
    private int 三档解锁费 = 2000;
    private int 四档解锁费 = 5000;
    private int 五档解锁费 = 10000;
    /// <summary>
    /// These are passed to every default Data小吃 or Data设施 entry. A saved file overrides them, so
    /// editing them changes only new saves or saves that failed to load.
    /// </summary>
    private string 配方 = "普通";
    private string 厨艺 = "初级";

    private int 容量级别 = 1;
    private int 休息室等级 = 0;
    private int 卫生间等级 = 0;
    private int 快递柜等级 = 0;
    private int 店等级 = 5;



    /// <summary>
    /// Loading runs in Awake so the lists are filled before other components' Start methods read
    /// them. Each loader only appends, so calling one a second time would double its entries.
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
        首页小吃数据读取();
        基础数据读取();
        炒类数据读取();
        套餐数据读取();
        盖浇数据读取();
        卤味数据读取();
        汤类数据读取();
        设施数据读取();
    }
    /// <summary>
    /// Each save method overwrites its file whole with the current contents of its list.
    /// </summary>
    private void OnDestroy()
    {
        首页小吃数据存储();
        基础数据存储();
        炒类数据存储();
        套餐数据存储();
        盖浇数据存储();
        卤味数据存储();
        汤类数据存储();
        设施数据存储();
    }
    /// <summary>
    /// Only pause == true saves; resuming does nothing. The save order differs from OnDestroy, but
    /// each file is written on its own, so order has no effect.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if (pause == true)
        {
            首页小吃数据存储();
            基础数据存储();
            设施数据存储();
            炒类数据存储();
            套餐数据存储();
            盖浇数据存储();
            卤味数据存储();
            汤类数据存储();
        }
    }
    #region 数据读取
    void 首页小吃数据读取()
    {
        // This path must match the one in 首页小吃数据存储, or saved data is never read back.
        string path = Application.persistentDataPath + "/首页小吃数据.txt";
        if (File.Exists((path)))
        {
            try
            {
                string str = File.ReadAllText(path);
                // 解密 yields the JSON array text. A file that is not Base64, does not decrypt or
                // does not parse throws here and goes to the catch.
                JsonData jsonData1 = JsonMapper.ToObject(解密(str));

                for (int i = 0; i < jsonData1.Count; i++)
                {
                    // Each element is turned back into JSON and unescaped before mapping, matching
                    // the Regex.Unescape applied when saving.
                    Data首页小吃 data = JsonMapper.ToObject<Data首页小吃>(Regex.Unescape(jsonData1[i].ToJson()));
                    list首页小吃.Add(data);
                }
            }
            catch (Exception e)
            {
                // A file that fails to decrypt or parse is reported and loaded as if it were
                // missing, here and in each list below, so Awake goes on to the later lists.
                Debug.Log(path + " " + e.Message);
                list首页小吃.Clear();
            }
        }
    }
    void 基础数据读取()
    {
        string path = Application.persistentDataPath + "/基础数据.txt";

        if (File.Exists((path)))
        {
            try
            {
                string str = File.ReadAllText(path);
                JsonData jsonData1 = JsonMapper.ToObject(解密(str));

                for (int i = 0; i < jsonData1.Count; i++)
                {
                    Data基础信息 data = JsonMapper.ToObject<Data基础信息>(Regex.Unescape(jsonData1[i].ToJson()));
                    list基础信息.Add(data);
                }
                // Returning keeps a loaded list from also getting the default below. A file
                // holding an empty array still returns here, leaving list基础信息 empty rather than
                // seeded.
                return;
            }
            catch (Exception e)
            {
                Debug.Log(path + " " + e.Message);
                // Clearing drops any entries added before the failure, so the fallback starts from
                // an empty list.
                list基础信息.Clear();
            }
        }
        // This is reached only when the file is missing or failed to load.
        list基础信息.Add(new Data基础信息(初始Money, 初始Star));
    }
    void 炒类数据读取()
    {
        string path = Application.persistentDataPath + "/炒类.txt";

        if (File.Exists(path))
        {
            try
            {
                string str = File.ReadAllText(path);
                JsonData jsonData1 = JsonMapper.ToObject(解密(str));

                for (int i = 0; i < jsonData1.Count; i++)
                {
                    Data小吃 data = JsonMapper.ToObject<Data小吃>(Regex.Unescape(jsonData1[i].ToJson()));
                    list炒类.Add(data);
                }
                return;
            }
            catch (Exception e)
            {
                Debug.Log(path + " " + e.Message);
                list炒类.Clear();
            }
        }
        // The defaults are ordered by fee tier. Each entry takes the next unlock fee, false as its
        // second argument, and the shared 容量级别, 配方 and 厨艺. For example, 鸡腿炒饭 gets 三档解锁费 = 2000.
        list炒类.Add(new Data小吃("经典炒饭", false, 一档解锁费, 10, 2, 容量级别, 配方, 厨艺));
        list炒类.Add(new Data小吃("香肠炒饭", false, 二档解锁费, 15, 2, 容量级别, 配方, 厨艺));
        list炒类.Add(new Data小吃("鸡腿炒饭", false, 三档解锁费, 20, 4, 容量级别, 配方, 厨艺));
        list炒类.Add(new Data小吃("鸭腿炒饭", false, 四档解锁费, 25, 4, 容量级别, 配方, 厨艺));
        list炒类.Add(new Data小吃("大排炒饭", false, 五档解锁费, 30, 5, 容量级别, 配方, 厨艺));
    }
    void 套餐数据读取()
    {
        string path = Application.persistentDataPath + "/套餐.txt";

        if (File.Exists(path))
        {
            try
            {
                string str = File.ReadAllText(path);
                JsonData jsonData1 = JsonMapper.ToObject(解密(str));

                for (int i = 0; i < jsonData1.Count; i++)
                {
                    Data小吃 data = JsonMapper.ToObject<Data小吃>(Regex.Unescape(jsonData1[i].ToJson()));
                    list套餐.Add(data);
                }
                return;
            }
            catch (Exception e)
            {
                Debug.Log(path + " " + e.Message);
                list套餐.Clear();
            }
        }
        // Same five fee tiers and shared arguments as the 炒类 defaults; only the names and the two
        // middle numbers differ.
        list套餐.Add(new Data小吃("经典套餐", false, 一档解锁费, 15, 3, 容量级别, 配方, 厨艺));
        list套餐.Add(new Data小吃("乌鸡套餐", false, 二档解锁费, 20, 3, 容量级别, 配方, 厨艺));
        list套餐.Add(new Data小吃("猪心套餐", false, 三档解锁费, 25, 5, 容量级别, 配方, 厨艺));
        list套餐.Add(new Data小吃("老鸭套餐", false, 四档解锁费, 30, 5, 容量级别, 配方, 厨艺));
        list套餐.Add(new Data小吃("排骨套餐", false, 五档解锁费, 35, 6, 容量级别, 配方, 厨艺));
    }
    void 盖浇数据读取()
    {
        string path = Application.persistentDataPath + "/盖浇.txt";

        if (File.Exists(path))
        {
            try
            {
                string str = File.ReadAllText(path);
                JsonData jsonData1 = JsonMapper.ToObject(解密(str));

                for (int i = 0; i < jsonData1.Count; i++)
                {
                    Data小吃 data = JsonMapper.ToObject<Data小吃>(Regex.Unescape(jsonData1[i].ToJson()));
                    list盖浇.Add(data);
                }
                return;
            }
            catch (Exception e)
            {
                Debug.Log(path + " " + e.Message);
                list盖浇.Clear();
            }
        }
        // 盖浇 defaults follow the same fee order; the fifth entry's 40 is the largest such value in
        // any dish list.
        list盖浇.Add(new Data小吃("家常豆腐盖浇饭", false, 一档解锁费, 15, 3, 容量级别, 配方, 厨艺));
        list盖浇.Add(new Data小吃("香干肉丝盖浇饭", false, 二档解锁费, 20, 3, 容量级别, 配方, 厨艺));
        list盖浇.Add(new Data小吃("回锅炒肉盖浇饭", false, 三档解锁费, 25, 5, 容量级别, 配方, 厨艺));
        list盖浇.Add(new Data小吃("土豆牛腩盖浇饭", false, 四档解锁费, 30, 5, 容量级别, 配方, 厨艺));
        list盖浇.Add(new Data小吃("香辣肥肠盖浇饭", false, 五档解锁费, 40, 6, 容量级别, 配方, 厨艺));
    }
    void 卤味数据读取()
    {
        string path = Application.persistentDataPath + "/卤味.txt";

        if (File.Exists(path))
        {
            try
            {
                string str = File.ReadAllText(path);
                JsonData jsonData1 = JsonMapper.ToObject(解密(str));

                for (int i = 0; i < jsonData1.Count; i++)
                {
                    Data小吃 data = JsonMapper.ToObject<Data小吃>(Regex.Unescape(jsonData1[i].ToJson()));
                    list卤味.Add(data);
                }
                return;
            }
            catch (Exception e)
            {
                Debug.Log(path + " " + e.Message);
                list卤味.Clear();
            }
        }
        // 卤味 entries use the same fees as other categories even though their two middle numbers
        // are much smaller, e.g. 1 and 1 for the first.
        list卤味.Add(new Data小吃("豆干", false, 一档解锁费, 1, 1, 容量级别, 配方, 厨艺));
        list卤味.Add(new Data小吃("卤蛋", false, 二档解锁费, 2, 1, 容量级别, 配方, 厨艺));
        list卤味.Add(new Data小吃("鸡腿", false, 三档解锁费, 5, 3, 容量级别, 配方, 厨艺));
        list卤味.Add(new Data小吃("鸭腿", false, 四档解锁费, 7, 3, 容量级别, 配方, 厨艺));
        list卤味.Add(new Data小吃("大排", false, 五档解锁费, 10, 5, 容量级别, 配方, 厨艺));
    }
    void 汤类数据读取()
    {
        string path = Application.persistentDataPath + "/汤类.txt";

        if (File.Exists(path))
        {
            try
            {
                string str = File.ReadAllText(path);
                JsonData jsonData1 = JsonMapper.ToObject(解密(str));

                for (int i = 0; i < jsonData1.Count; i++)
                {
                    Data小吃 data = JsonMapper.ToObject<Data小吃>(Regex.Unescape(jsonData1[i].ToJson()));
                    list汤类.Add(data);
                }
                return;
            }
            catch (Exception e)
            {
                Debug.Log(path + " " + e.Message);
                list汤类.Clear();
            }
        }
        // The third entry repeats the second's 15 with a higher fee tier, so the values need not
        // rise with each tier.
        list汤类.Add(new Data小吃("紫菜鸡蛋汤", false, 一档解锁费, 10, 2, 容量级别, 配方, 厨艺));
        list汤类.Add(new Data小吃("茶树蘑菇汤", false, 二档解锁费, 15, 2, 容量级别, 配方, 厨艺));
        list汤类.Add(new Data小吃("红枣乌鸡汤", false, 三档解锁费, 15, 4, 容量级别, 配方, 厨艺));
        list汤类.Add(new Data小吃("玉竹老鸭汤", false, 四档解锁费, 20, 4, 容量级别, 配方, 厨艺));
        list汤类.Add(new Data小吃("党参猪心汤", false, 五档解锁费, 25, 5, 容量级别, 配方, 厨艺));
    }
    void 设施数据读取()
    {
        string path = Application.persistentDataPath + "/设施.txt";

        if (File.Exists((path)))
        {
            try
            {
                string str = File.ReadAllText(path);
                JsonData jsonData1 = JsonMapper.ToObject(解密(str));

                for (int i = 0; i < jsonData1.Count; i++)
                {
                    Data设施 data = JsonMapper.ToObject<Data设施>(Regex.Unescape(jsonData1[i].ToJson()));
                    list设施.Add(data);
                }
                return;
            }
            catch (Exception e)
            {
                Debug.Log(path + " " + e.Message);
                list设施.Clear();
            }
        }
        // 店等级 starts at 5 and the other three facilities at 0. The description strings are stored
        // as written, and a loaded file replaces all four entries.
        list设施.Add(new Data设施("店等级", "每升5级,每秒客流量+1", 店等级));
        list设施.Add(new Data设施("休息室", "一定几率购买_双份", 休息室等级));
        list设施.Add(new Data设施("卫生间", "提高购买_汤类_几率", 卫生间等级));
        list设施.Add(new Data设施("快递柜", "提高购买_卤味_几率", 快递柜等级));
    }
    #endregion


    #region 数据存储
    void 首页小吃数据存储()
    {
        string txt = Regex.Unescape(JsonMapper.ToJson(list首页小吃));
        string jiami = 加密(txt);
        // File.CreateText creates the file or truncates an existing one, so each save fully
        // replaces the previous contents.
        StreamWriter sw = File.CreateText(Application.persistentDataPath + "/首页小吃数据.txt");
        sw.Write(jiami);
        sw.Close();
    }
    void 基础数据存储()
    {
        string txt = Regex.Unescape(JsonMapper.ToJson(list基础信息));
        string jiami = 加密(txt);
        StreamWriter sw = File.CreateText(Application.persistentDataPath + "/基础数据.txt");
        sw.Write(jiami);
        sw.Close();
    }
    void 炒类数据存储()
    {
        string txt = Regex.Unescape(JsonMapper.ToJson(list炒类));
        string jiami = 加密(txt);
        StreamWriter sw = File.CreateText(Application.persistentDataPath + "/炒类.txt");
        sw.Write(jiami);
        sw.Close();
    }
    void 套餐数据存储()
    {
        string txt = Regex.Unescape(JsonMapper.ToJson(list套餐));
        string jiami = 加密(txt);
        StreamWriter sw = File.CreateText(Application.persistentDataPath + "/套餐.txt");
        sw.Write(jiami);
        sw.Close();
    }
    void 盖浇数据存储()
    {
        string txt = Regex.Unescape(JsonMapper.ToJson(list盖浇));
        string jiami = 加密(txt);
        StreamWriter sw = File.CreateText(Application.persistentDataPath + "/盖浇.txt");
        sw.Write(jiami);
        sw.Close();
    }
    void 卤味数据存储()
    {
        string txt = Regex.Unescape(JsonMapper.ToJson(list卤味));
        string jiami = 加密(txt);
        StreamWriter sw = File.CreateText(Application.persistentDataPath + "/卤味.txt");
        sw.Write(jiami);
        sw.Close();
    }
    void 汤类数据存储()
    {
        string txt = Regex.Unescape(JsonMapper.ToJson(list汤类));
        string jiami = 加密(txt);
        StreamWriter sw = File.CreateText(Application.persistentDataPath + "/汤类.txt");
        sw.Write(jiami);
        sw.Close();
    }
    void 设施数据存储()
    {
        string txt = Regex.Unescape(JsonMapper.ToJson(list设施));
        string jiami = 加密(txt);
        StreamWriter sw = File.CreateText(Application.persistentDataPath + "/设施.txt");
        sw.Write(jiami);
        sw.Close();
    }
    #endregion


    #region 数据加密与解密
    string 加密(string 加密内容)
    {
        // The key is the UTF-8 bytes of a fixed string. It must match the string in 解密 byte for
        // byte, or every load fails and falls back to defaults.
        byte[] keyArray = Encoding.UTF8.GetBytes("PLACEHOLDER_KEY_0000000000000000");
        RijndaelManaged rDel = new RijndaelManaged();
        rDel.Key = keyArray;
        // ECB uses no IV, so the output is only the ciphertext. PKCS7 pads the last block, so the
        // Base64 text encodes a whole number of 16-byte blocks.
        rDel.Mode = CipherMode.ECB;
        rDel.Padding = PaddingMode.PKCS7;
        ICryptoTransform ict0 = rDel.CreateEncryptor();
        byte[] byte6 = Encoding.UTF8.GetBytes(加密内容);
        byte[] byte7 = ict0.TransformFinalBlock(byte6, 0, byte6.Length);
        return Convert.ToBase64String(byte7, 0, byte7.Length);
    }
    string 解密(string 解密内容)
    {
        byte[] keyArray = Encoding.UTF8.GetBytes("PLACEHOLDER_KEY_0000000000000000");
        RijndaelManaged rDel = new RijndaelManaged();
        rDel.Key = keyArray;
        rDel.Mode = CipherMode.ECB;
        rDel.Padding = PaddingMode.PKCS7;
        ICryptoTransform ict0 = rDel.CreateDecryptor();
        // FromBase64String throws on non-Base64 text, and TransformFinalBlock throws on damaged
        // padding. The loaders' catch blocks handle both.
        byte[] byte8 = Convert.FromBase64String(解密内容);
        byte[] byte9 = ict0.TransformFinalBlock(byte8, 0, byte8.Length);
        return Encoding.UTF8.GetString(byte9);
    }
    #endregion
}
