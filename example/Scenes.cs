/*
 * Builds the objects of scenes 0 to 3 in code, wiring each script's fields to the objects it works
 * on. Engine calls Build through BuildScene only after clearing its object list, so each scene
 * starts from nothing but the music object. Objects that begin hidden are wired first and only
 * then made inactive. This is because GameObject.Find and the engine's frames see only active
 * objects, while the scripts still hold references to them. The game scene also builds five house
 * prefabs into Houses. The spawner and the host's "house" command copy those prefabs.
 */
using UnityEngine;
using UnityEngine.UI;

// Builds the game's scenes in code, as the Unity editor's scene files would hold them.
public static class Scenes
{
    /// <summary>
    /// Filled only by House while the game scene is built. Index kind - 1 holds prefab kind, so
    /// Houses[0] is 房子1.
    /// </summary>
    public static readonly GameObject[] Houses = new GameObject[5];

    /// <summary>
    /// An index outside 0 to 3 builds only the music object.
    /// </summary>
    public static void Build(int index)
    {
        // Built first in every scene, so 背景音乐 and its volume script exist whatever the index.
        Music();
        if (index == 0) Menu();
        if (index == 1) Game();
        if (index == 2) Failure();
        if (index == 3) Best();
    }

    static void Menu()
    {
        var menu = new GameObject("菜单");
        var settings = new GameObject("设置");
        settings.AddComponent<AudioSource>();
        menu.AddComponent<开始游戏>();
        menu.AddComponent<跳转最高分>();
        menu.AddComponent<退出游戏>();
        menu.AddComponent<游戏设置>().xuanze = settings;
        menu.AddComponent<暂停>().yin2 = settings;
        // Deactivated after the scripts got it, so the menu scripts can still show it while Find
        // returns null until then.
        settings.SetActive(false);
        Slider("音乐滑动条", typeof(滑动条音乐));
        Slider("音效滑动条", typeof(滑动条音效));
    }

    static void Game()
    {
        var camera = new GameObject("Main Camera");
        // Tagged a1, unlike 墙. The tests show that only an a1 contact counts as a landing, so the
        // host's "land" uses this object and "bump" uses 墙.
        new GameObject("地面").tag = "a1";
        new GameObject("墙");
        var judge = new GameObject("判定");
        var dropPoint = new GameObject("掉落点");
        var arm = new GameObject("机械臂");
        var score = Shows("分数", typeof(楼层数));
        Shows("关卡", typeof(关卡数));
        var game = new GameObject("游戏");
        var pauseButton = new GameObject("暂停按钮");
        var pausePanel = new GameObject("暂停界面");
        var settings = new GameObject("游戏设置界面");
        var passed = new GameObject("通过画面");
        // The score Text starts at "0" before any click.
        score.text = "0";
        camera.AddComponent<镜头移动>().jintou = camera.transform;
        var finish = camera.AddComponent<通关镜头>();
        finish.jintou = camera.transform;
        finish.a = score;
        // The host's "miss" sends OnTriggerEnter2D to this object's scripts, passing the dropped
        // house's collider.
        judge.AddComponent<Collider2D>();
        judge.AddComponent<游戏判定>();
        // Houses are spawned at the drop point's position, so they start at (0, 4, 0) and follow
        // its swing.
        dropPoint.transform.position = new Vector3(0, 4, 0);
        dropPoint.AddComponent<掉落点移动>().fanzi = dropPoint.transform;
        // The Rigidbody2D is added in the same statement, so 空气阻力 holds the drop point's own body,
        // whose drag the tests read.
        dropPoint.AddComponent<空气阻力>().ganti = dropPoint.AddComponent<Rigidbody2D>();
        var crane = arm.AddComponent<机械臂回收>();
        crane.jixie = arm;
        crane.ganti = arm.AddComponent<Rigidbody2D>();
        // The prefabs are built before the spawner so that Houses[0] is set when the spawner takes
        // it.
        House(1, typeof(房子移动), typeof(房子掉落));
        House(2, typeof(第二个房子), typeof(第二个房子掉落));
        House(3, typeof(第三个房子的移动), typeof(第三个房子的掉落));
        House(4, typeof(第四个房子移动), typeof(第四个房子掉落));
        House(5, typeof(第五个房子移动), typeof(第五个房子掉落));
        var spawner = game.AddComponent<fanzichuangjian>();
        spawner.ab = Houses[0];
        // Both fields get the drop point's Transform.
        spawner.fangzi = spawner.hengzou = dropPoint.transform;
        spawner.zhuangyao = score;
        game.AddComponent<显示一个游戏体>().ob = pauseButton;
        game.AddComponent<显示通过画面>().ob = passed;
        var pause = pauseButton.AddComponent<暂停>();
        pause.ob = pause.yin = pausePanel;
        pause.yin2 = pause.yin3 = settings;
        pauseButton.AddComponent<游戏设置>().xuanze = settings;
        pauseButton.AddComponent<返回菜单>();
        var pauseScore = pausePanel.AddComponent<暂定界面的分数获取>();
        pauseScore.fenshu = score;
        pauseScore.fenshu2 = pausePanel.AddComponent<Text>();
        settings.AddComponent<AudioSource>();
        // These four start hidden and come into view only when a script activates them, for
        // example the pause button on the first click.
        pauseButton.SetActive(false);
        pausePanel.SetActive(false);
        settings.SetActive(false);
        passed.SetActive(false);
    }

    static void Failure()
    {
        Shows("分数", typeof(失败分数));
        Shows("成就", typeof(失败成就));
        new GameObject("菜单").AddComponent<返回菜单>();
    }

    static void Best()
    {
        Shows("最高分", typeof(最高分));
        Shows("层", typeof(最高分成就));
        Shows("成就", typeof(成就));
        new GameObject("菜单").AddComponent<返回菜单>();
    }

    static void Music()
    {
        var music = new GameObject("背景音乐");
        music.AddComponent<AudioSource>();
        music.AddComponent<音乐音量>();
    }

    static void Slider(string name, Type script)
    {
        var slider = new GameObject(name);
        slider.AddComponent<Slider>();
        slider.AddComponent(script);
    }

    // An object with a Text that its script (which names it fenshu) writes.
    static Text Shows(string name, Type script)
    {
        var shown = new GameObject(name);
        // The cast to dynamic binds fenshu at run time, so the script type must have a member of
        // that name. The Text is returned so Game can hand 分数's Text to other scripts.
        var text = shown.AddComponent<Text>();
        ((dynamic)shown.AddComponent(script)).fenshu = text;
        return text;
    }

    // A house prefab: not in the scene, so its scripts run only on its copies.
    static void House(int kind, Type mover, Type dropper)
    {
        // The a1 tag is copied by Instantiate to every clone, and it is what makes a clone's
        // contact count.
        var house = new GameObject("房子" + kind) { tag = "a1" };
        // The constructor put the prefab in the scene's object list. Removing it keeps it out of
        // Find and out of the frames.
        Engine.Objects.Remove(house);
        // A gravity scale of 0 marks a house that still moves, which is how the host tells it from
        // a dropped one with scale 1.
        house.AddComponent<Rigidbody2D>().gravityScale = 0;
        house.AddComponent<Collider2D>();
        house.AddComponent<AudioSource>();
        // Instantiate repoints fields that refer to the prefab's transform or body at the clone's
        // own, so the mover and dropper act on their copy.
        house.AddComponent<音效音量>();
        ((dynamic)house.AddComponent(mover)).fanzi = house.transform;
        ((dynamic)house.AddComponent(dropper)).ganti = house.GetComponent<Rigidbody2D>();
        Houses[kind - 1] = house;
    }
}
