// The start: builds the scene that the scripts look up (in Unity a scene and prefabs do that), then
// runs the engine stand-in's loop from commands typed on standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    /// <summary>Builds the scene; returns its root, Canvas. Prefab templates sit under one inactive root.</summary>
    public static GameObject BuildScene()
    {
        Transform prefabs = new GameObject("Prefabs").transform;
        prefabs.gameObject.SetActive(false);
        Transform canvas = new GameObject("Canvas").transform;

        GameObject item主页小吃飘字 = Node("item主页小吃飘字", prefabs);
        item主页小吃飘字.AddComponent<首页小吃飘字>();
        Node<Text>("Text", item主页小吃飘字.transform);

        GameObject 主页小吃Item = Node("主页小吃Item", prefabs);
        主页小吃Item.AddComponent<主页小吃>().item主页小吃飘字 = item主页小吃飘字;
        Node<Text>("容量", 主页小吃Item.transform);
        Node<Text>("Name", 主页小吃Item.transform);
        Node<Image>("CD", 主页小吃Item.transform);
        Node("飘字Position", 主页小吃Item.transform);

        GameObject item信息弹窗 = Lines("item信息弹窗", prefabs);
        GameObject item顶级弹窗 = Lines("item顶级弹窗", prefabs);
        item顶级弹窗.AddComponent<顶级弹窗>();
        item顶级弹窗.AddComponent<Button>();

        GameObject item = Node("item", prefabs);
        Node<Text>("Name", item.transform);
        Node<Text>("Money", item.transform);
        Node<Text>("Speed", item.transform);
        Transform 容量 = Node("容量", item.transform).transform;
        Node<Text>("容量", 容量);
        Node<Text>("Text", Node("Level", 容量).transform);
        Node<Text>("Money", 容量);
        Node<Button>("升级Button", 容量);
        foreach (string group in new[] { "配方", "厨艺" })
        {
            Transform tf = Node(group, item.transform).transform;
            Node<Text>("Text", Node<Image>("Level", tf).transform);
            Node<Button>("铜币随机", tf);
            Node<Button>("星星随机", tf);
        }
        Transform 解锁 = Node("解锁", item.transform).transform;
        Node<Text>("Money", 解锁);
        Node<Button>("解锁Button", 解锁);

        GameObject 设施Item = Node("设施Item", prefabs);
        Node<Text>("Name", 设施Item.transform);
        Node<Text>("Explain", 设施Item.transform);
        Node<Text>("Money", 设施Item.transform);
        Node<Text>("Text", Node("Level", 设施Item.transform).transform);
        Node<Button>("升级Button", 设施Item.transform);

        Node<DataManager>("DataManager", canvas);
        GameManager game = Node<GameManager>("GameManager", canvas);
        AudioManager audio = Node<AudioManager>("AudioManager", canvas);
        Node<广告Manager>("广告Manager", canvas);

        game.moneyText = Node<Text>("Money", canvas);
        game.starText = Node<Text>("Star", canvas);
        foreach (string category in new[] { "炒饭", "套餐", "盖浇", "卤味", "汤类" })
        {
            game.list小吃分类Tf.Add(Node(category, canvas).transform);
        }
        game.scrollRect = Node<ScrollRect>("scrollRect", canvas);
        game.信息弹窗Tf = Node("信息弹窗Tf", game.scrollRect.transform).transform;
        game.tf顶级弹窗 = Node("tf顶级弹窗", canvas).transform;
        game.主页小吃Item = 主页小吃Item;
        game.item信息弹窗 = item信息弹窗;
        game.item顶级弹窗 = item顶级弹窗;
        for (int i = 0; i < 3; i++)
        {
            game.list配方Sprite.Add(new Sprite());
            game.list厨艺Sprite.Add(new Sprite());
        }

        主页设施 主页设施 = Node<主页设施>("主页设施", canvas);
        主页设施.text店等级 = Node<Text>("text店等级", 主页设施.transform);
        主页设施.text休息室 = Node<Text>("text休息室", 主页设施.transform);
        主页设施.text卫生间 = Node<Text>("text卫生间", 主页设施.transform);
        主页设施.text快递柜 = Node<Text>("text快递柜", 主页设施.transform);

        炒饭Panel 炒饭Panel = Node<炒饭Panel>("炒饭Panel", canvas);
        炒饭Panel.item = item;
        炒饭Panel.tranform = Node("Content", 炒饭Panel.transform).transform;
        套餐Panel 套餐Panel = Node<套餐Panel>("套餐Panel", canvas);
        套餐Panel.item = item;
        套餐Panel.tranform = Node("Content", 套餐Panel.transform).transform;
        盖浇Panel 盖浇Panel = Node<盖浇Panel>("盖浇Panel", canvas);
        盖浇Panel.item = item;
        盖浇Panel.tranform = Node("Content", 盖浇Panel.transform).transform;
        卤味Panel 卤味Panel = Node<卤味Panel>("卤味Panel", canvas);
        卤味Panel.item = item;
        卤味Panel.tranform = Node("Content", 卤味Panel.transform).transform;
        汤类Panel 汤类Panel = Node<汤类Panel>("汤类Panel", canvas);
        汤类Panel.item = item;
        汤类Panel.tranform = Node("Content", 汤类Panel.transform).transform;
        设施Panel 设施Panel = Node<设施Panel>("设施Panel", canvas);
        设施Panel.主页设施 = 主页设施;
        设施Panel.设施Item = 设施Item;
        设施Panel.设施Tf = Node("Content", 设施Panel.transform).transform;

        广告Controller ads = Node<广告Controller>("广告Controller", canvas);
        ads.rewardLoad = Node<Button>("rewardLoad", ads.transform);
        ads.fullLoad = Node<Button>("fullLoad", ads.transform);
        ads.rewardPanel = Node("rewardPanel", ads.transform);
        ads.rewardShow = Node<Button>("rewardShow", ads.rewardPanel.transform);
        ads.rewardPanel.SetActive(false);
        ads.fullPanel = Node("fullPanel", ads.transform);
        ads.fullShow = Node<Button>("fullShow", ads.fullPanel.transform);
        ads.fullPanel.SetActive(false);

        audio.audioBg = Node<AudioSource>("audioBg", canvas);
        audio.audio商品卖出 = Node<AudioSource>("audio商品卖出", canvas);
        audio.audio升级 = Node<AudioSource>("audio升级", canvas);
        audio.audio按键 = Node<AudioSource>("audio按键", canvas);
        audio.audio错误提示 = Node<AudioSource>("audio错误提示", canvas);
        audio.slider背景音乐 = Node<Slider>("slider背景音乐", canvas);
        audio.slider其它音效 = Node<Slider>("slider其它音效", canvas);
        return canvas.gameObject;
    }

    static GameObject Node(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        return go;
    }

    static T Node<T>(string name, Transform parent) where T : Component, new()
    {
        return Node(name, parent).AddComponent<T>();
    }

    /// <summary>A template holding the Texts Text01 to Text04.</summary>
    static GameObject Lines(string name, Transform parent)
    {
        GameObject go = Node(name, parent);
        for (int i = 1; i <= 4; i++)
        {
            Node<Text>("Text0" + i, go.transform);
        }
        return go;
    }

    static void Main()
    {
        GameObject canvas = BuildScene();
        Engine.RunFrame(1f / 60);
        List<string> shown = PrintChanges(canvas.transform, new List<string>());
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 2 && words[0] == "wait")
            {
                int frames = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) * 60);
                for (int i = 0; i < frames; i++)
                {
                    Engine.RunFrame(1f / 60);
                }
            }
            else if (words.Length == 2 && words[0] == "click")
            {
                Button button = GameObject.Find(words[1])?.GetComponent<Button>();
                if (button == null) Console.WriteLine("no active Button at " + words[1]);
                else button.onClick.Invoke();
            }
            else if (words.Length == 3 && words[0] == "slide")
            {
                Slider slider = GameObject.Find(words[1])?.GetComponent<Slider>();
                if (slider == null) Console.WriteLine("no active Slider at " + words[1]);
                else slider.value = float.Parse(words[2], CultureInfo.InvariantCulture);
            }
            else if (words.Length == 1 && words[0] == "pause")
            {
                Engine.SendApplicationPause(true);
                Engine.SendApplicationPause(false);
            }
            else if (words.Length > 0)
            {
                Console.WriteLine("commands: wait SECONDS | click PATH | slide PATH VALUE | pause | quit");
            }
            shown = PrintChanges(canvas.transform, shown);
        }
        Engine.Quit();
    }

    /// <summary>Prints "- PATH: TEXT" for each shown Text gone or replaced and "+ PATH: TEXT" for each new or changed one.</summary>
    static List<string> PrintChanges(Transform root, List<string> before)
    {
        List<string> now = new List<string>();
        CollectTexts(root, root.name, now);
        List<string> gone = new List<string>(before);
        List<string> added = new List<string>(now);
        foreach (string s in now) gone.Remove(s);
        foreach (string s in before) added.Remove(s);
        foreach (string s in gone) Console.WriteLine("- " + s);
        foreach (string s in added) Console.WriteLine("+ " + s);
        return now;
    }

    static void CollectTexts(Transform tf, string path, List<string> lines)
    {
        if (!tf.gameObject.activeSelf) return;
        Text text = tf.GetComponent<Text>();
        if (text != null) lines.Add(path + ": " + text.text);
        for (int i = 0; i < tf.childCount; i++)
        {
            CollectTexts(tf.GetChild(i), path + "/" + tf.GetChild(i).name, lines);
        }
    }
}
