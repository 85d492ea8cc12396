/*
 * Checks the game's behaviour through xUnit by sending the same text commands a player would type.
 * It then reads objects, saved preferences and printed output. The engine's object list, Time and
 * PlayerPrefs are static, so the constructor resets them and restarts the host before each test.
 * Each test begins at the start menu with empty preferences. Values are read back through
 * GameObject.Find, so an object that is hidden reads as absent.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Plays the game through the host's own scenes and commands; the tests of one class run one at a time.
public class GameTests
{
    /// <summary>
    /// Collects everything the host prints and every sound an AudioSource plays, so tests can count
    /// those lines.
    /// </summary>
    readonly StringWriter output = new();

    public GameTests()
    {
        // Clears the preference file so that scores and volumes from an earlier test do not carry
        // over.
        PlayerPrefs.DeleteAll();
        // Time is static, so a time scale left at 0 by a pausing test would otherwise freeze the
        // next one.
        Time.timeScale = 1;
        // Redirected before Start so that the first printout is captured too.
        Console.SetOut(output);
        Host.Start();
    }

    static void Run(params string[] commands)
    {
        foreach (var command in commands) Host.Run(command);
    }

    static void Clicks(int count) => Run(Enumerable.Repeat("click", count).ToArray());

    /// <summary>
    /// Find sees only active objects, so the named object must be showing or this throws.
    /// </summary>
    static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

    static Vector3 Position(string name) => GameObject.Find(name).transform.position;

    /// <summary>
    /// Only clones match, since the prefabs are kept out of the object list; destroyed houses drop
    /// out.
    /// </summary>
    static GameObject[] Houses => Engine.Objects.Where(o => o.name.StartsWith("房子")).ToArray();

    static string[] Scripts(GameObject o) => o.GetComponents<MonoBehaviour>().Select(s => s.GetType().Name).ToArray();

    [Fact]
    public void Start_game_loads_the_game_scene()
    {
        Run("点击开始游戏");
        Assert.Equal(1, Engine.Scene);
    }

    [Fact]
    public void Best_score_screen_shows_the_saved_score_its_layer_and_title()
    {
        // 46 lies in the 45 to 64 band of the theory test below, hence 中间层 and its title.
        PlayerPrefs.SetInt(分数储存.最高分数, 46);
        Run("点击最高分");
        Assert.Equal(3, Engine.Scene);
        Assert.Equal(("46", "中间层", "中间层宗师"), (Text("最高分"), Text("层"), Text("成就")));
    }

    [Fact]
    public void Back_to_menu_loads_the_start_menu()
    {
        Run("点击最高分", "点击返回菜单");
        Assert.Equal(0, Engine.Scene);
    }

    [Fact]
    public void Quit_asks_the_engine_to_quit()
    {
        Run("退出");
        Assert.True(Application.QuitAsked);
    }

    [Fact]
    public void Settings_panels_show_and_hide()
    {
        Run("显示设置界面");
        Assert.NotNull(GameObject.Find("设置"));
        Run("隐藏设置界面");
        Assert.Null(GameObject.Find("设置"));
        Run("显示2", "返回游戏开始菜单");
        Assert.Null(GameObject.Find("设置"));
        Run("显示2");
        Assert.NotNull(GameObject.Find("设置"));
        // The click makes 暂停按钮 active, and the host sends 显示3 only to scripts on an active object.
        Run("隐藏2", "点击开始游戏", "click", "显示3");
        Assert.Null(GameObject.Find("设置"));
        Assert.NotNull(GameObject.Find("游戏设置界面"));
        Run("隐藏3");
        Assert.Null(GameObject.Find("游戏设置界面"));
    }

    [Fact]
    public void Volumes_are_saved_and_taken_on_the_next_scene()
    {
        // With no saved preferences, volumes and sliders start at 0.8.
        Assert.Equal(0.8f, GameObject.Find("背景音乐").GetComponent<AudioSource>().volume);
        Assert.Equal(0.8f, GameObject.Find("音乐滑动条").GetComponent<Slider>().value);
        Assert.Equal(0.8f, GameObject.Find("音效滑动条").GetComponent<Slider>().value);
        Run("显示设置界面", "music 0.3", "yinxiao 0.5");
        Assert.Equal(0.3f, GameObject.Find("设置").GetComponent<AudioSource>().volume);
        Run("点击最高分", "点击返回菜单");
        Assert.Equal(0.3f, GameObject.Find("音乐滑动条").GetComponent<Slider>().value);
        Assert.Equal(0.5f, GameObject.Find("音效滑动条").GetComponent<Slider>().value);
        // The extra frame lets the spawned house's scripts start. A frame only runs scripts that
        // existed when it began, and the house was made during the click's frame.
        Run("点击开始游戏", "click", "wait 0.02");
        Assert.Equal(0.3f, GameObject.Find("背景音乐").GetComponent<AudioSource>().volume);
        Assert.Equal(0.5f, Houses[0].GetComponent<AudioSource>().volume);
    }

    [Fact]
    public void Drop_point_swings_between_minus_5_and_5()
    {
        Run("点击开始游戏");
        var xs = new List<float>();
        // 200 frames of 0.02 s each give 4 s of swinging.
        for (var frame = 0; frame < 200; frame++)
        {
            Run("wait 0.02");
            xs.Add(Position("掉落点").x);
        }
        // The bounds accept an overshoot of up to 0.12 past each edge.
        Assert.InRange(xs.Max(), 5f, 5.12f);
        Assert.InRange(xs.Min(), -5.12f, -5f);
    }

    [Fact]
    public void Each_house_kind_spawns_at_the_drop_point_drops_turns_back_and_lands()
    {
        Run("点击开始游戏");
        for (var kind = 1; kind <= 5; kind++)
        {
            Run($"house {kind}", "click");
            var house = Houses.Last();
            Assert.Equal($"房子{kind}(Clone)", house.name);
            Assert.Equal(Position("掉落点"), house.transform.position);
            // This click drops the house of this kind and spawns the next one, which still moves
            // and so is the house that "bump" hits.
            Run("click");
            var next = Houses.Last();
            var x = next.transform.position.x;
            Assert.Equal(1, house.GetComponent<Rigidbody2D>().gravityScale);
            // Each house has three scripts. After the drop two remain, and after landing only 音效音量
            // is left.
            Assert.Equal(2, Scripts(house).Length);
            Run("bump");
            Assert.True(next.transform.position.x < x);
            // Landing twice yet expecting a single "plays" line means a second contact plays no
            // sound.
            Run("land", "land");
            Assert.Equal(new[] { "音效音量" }, Scripts(house));
            Assert.Single(output.ToString().Split('\n'), line => line.StartsWith($"房子{kind}(Clone) plays"));
        }
    }

    [Fact]
    public void Each_click_adds_a_floor_up_to_100()
    {
        PlayerPrefs.SetInt(分数储存.最高分数, 2);
        Run("点击开始游戏", "click");
        Assert.Equal(("1", 1, 2), (Text("分数"), PlayerPrefs.GetInt(分数储存.当前分数), PlayerPrefs.GetInt(分数储存.最高分数)));
        Clicks(2);
        Assert.Equal(("3", 3, 3), (Text("分数"), PlayerPrefs.GetInt(分数储存.当前分数), PlayerPrefs.GetInt(分数储存.最高分数)));
        // Together with the earlier three, this makes 100 clicks. The 101st click on the next line
        // adds neither a floor nor a house.
        Clicks(97);
        var houses = Houses.Length;
        Run("click");
        Assert.Equal(("100", 100), (Text("分数"), PlayerPrefs.GetInt(分数储存.当前分数)));
        Assert.Equal(houses, Houses.Length);
    }

    [Fact]
    public void Layer_name_follows_the_floors_reached()
    {
        Run("点击开始游戏");
        // 29 floors still read 交流层, and the 30th click moves it to 平流层.
        Clicks(29);
        Assert.Equal("交流层", Text("关卡"));
        Run("click");
        Assert.Equal("平流层", Text("关卡"));
    }

    [Fact]
    public void A_miss_ends_the_game_with_the_floors_reached()
    {
        // A best of 50 stays, since 3 floors do not beat it. Below 30 floors there is no title, so
        // 成就 stays null.
        PlayerPrefs.SetInt(分数储存.最高分数, 50);
        Run("点击开始游戏");
        Clicks(3);
        Run("miss");
        Assert.Equal(2, Engine.Scene);
        Assert.Equal(("3", null, 50), (Text("分数"), Text("成就"), PlayerPrefs.GetInt(分数储存.最高分数)));
    }

    [Theory]
    [InlineData(29, "交流层", null)]
    [InlineData(30, "平流层", "平流层大师")]
    [InlineData(44, "平流层", "平流层大师")]
    [InlineData(45, "中间层", "中间层宗师")]
    [InlineData(64, "中间层", "中间层宗师")]
    [InlineData(65, "暖层", "暖层传说")]
    [InlineData(79, "暖层", "暖层传说")]
    [InlineData(80, "散逸层", "散逸层传奇")]
    [InlineData(99, "散逸层", "散逸层传奇")]
    [InlineData(100, "大气层外", "超神")]
    public void Layers_and_titles_change_at_each_edge(int floors, string layer, string title)
    {
        // Two clicks leave one house dropped for "miss" to use. The saved score is then set
        // directly, and one frame lets the scripts read it.
        Run("点击开始游戏", "click", "click");
        PlayerPrefs.SetInt(分数储存.当前分数, floors);
        // The best is reset to 0 so the failure stores these floors as the new best shown later.
        PlayerPrefs.SetInt(分数储存.最高分数, 0);
        Run("wait 0.02");
        Assert.Equal(layer, Text("关卡"));
        Run("miss");
        Assert.Equal((floors.ToString(), title), (Text("分数"), Text("成就")));
        Run("点击返回菜单", "点击最高分");
        Assert.Equal((floors.ToString(), layer, title), (Text("最高分"), Text("层"), Text("成就")));
    }

    [Fact]
    public void Pause_shows_the_score_and_stops_time()
    {
        Run("点击开始游戏");
        Clicks(5);
        Run("显示");
        Assert.Equal("5", Text("暂停界面"));
        Run("时间静止");
        // Captures the drop point, the camera and the newest house, which should all hold still
        // while time is stopped.
        Vector3[] Moving() => [Position("掉落点"), Position("Main Camera"), Houses.Last().transform.position];
        var stopped = Moving();
        // 50 frames pass, yet nothing moves while the time scale is 0.
        Run("wait 1");
        Assert.Equal(stopped, Moving());
        Run("时间继续", "wait 0.1");
        Assert.All(stopped.Zip(Moving()), pair => Assert.NotEqual(pair.First, pair.Second));
        Run("显示3", "隐藏");
        Assert.Null(GameObject.Find("暂停界面"));
        Assert.Null(GameObject.Find("游戏设置界面"));
    }

    [Fact]
    public void Camera_rises_2_9_a_click_from_the_fifth_click()
    {
        Run("点击开始游戏");
        Clicks(4);
        Run("wait 1");
        // After four clicks the camera has not risen. The fifth click moves it to 2.9 and the
        // sixth to 5.8 = 2 × 2.9.
        Assert.Equal(0, Position("Main Camera").y);
        Run("click", "wait 1");
        Assert.Equal(2.9f, Position("Main Camera").y, 0.001f);
        Run("click", "wait 1");
        Assert.Equal(5.8f, Position("Main Camera").y, 0.001f);
    }

    [Fact]
    public void At_100_floors_the_finish_shows_and_the_camera_comes_down()
    {
        Run("点击开始游戏");
        // The click on the next line is the 100th. 4.8 s later (240 frames) the finish has not
        // shown, but by 5.1 s it has.
        Clicks(99);
        Run("wait 1");
        var top = Position("Main Camera").y;
        Run("click", "wait 4.8");
        Assert.Null(GameObject.Find("通过画面"));
        Assert.Equal(top, Position("Main Camera").y);
        Run("wait 0.3");
        Assert.NotNull(GameObject.Find("通过画面"));
        Run("wait 3");
        Assert.InRange(Position("Main Camera").y, -0.2f, 0f);
    }

    [Fact]
    public void Crane_arm_goes_up_and_is_gone_5_s_later()
    {
        Run("点击开始游戏", "click");
        // The first click sends the arm upward with a gravity scale of -1. It is destroyed between
        // 4.9 s and 5.1 s later.
        Assert.Equal(-1, GameObject.Find("机械臂").GetComponent<Rigidbody2D>().gravityScale);
        Run("wait 4.9");
        Assert.NotNull(GameObject.Find("机械臂"));
        Run("wait 0.2");
        Assert.Null(GameObject.Find("机械臂"));
    }

    [Fact]
    public void Air_drag_grows_with_the_clicks()
    {
        Run("点击开始游戏");
        for (var click = 1; click <= 20; click++)
        {
            Run("click");
            // Clicks 1 to 8 give drag 0, 9 to 12 give 23, 13 to 15 give 40, 16 to 19 give 100, and
            // the 20th gives 500.
            var drag = click < 9 ? 0 : click < 13 ? 23 : click < 16 ? 40 : click < 20 ? 100 : 500;
            Assert.Equal(drag, GameObject.Find("掉落点").GetComponent<Rigidbody2D>().drag);
        }
    }

    [Fact]
    public void Pause_button_shows_on_the_first_click()
    {
        Run("点击开始游戏");
        Assert.Null(GameObject.Find("暂停按钮"));
        Run("click");
        Assert.NotNull(GameObject.Find("暂停按钮"));
    }

    [Fact]
    public void A_contact_not_tagged_a1_neither_lands_nor_ends_the_game()
    {
        // The bump hits the moving house with the untagged 墙, so nothing lands. Then untagging the
        // first dropped house keeps "miss" from ending the game.
        Run("点击开始游戏", "click", "click", "bump");
        Assert.DoesNotContain("plays", output.ToString());
        Houses[0].tag = "Untagged";
        Run("miss");
        Assert.Equal(1, Engine.Scene);
    }

    [Fact]
    public void Host_answers_a_command_with_nothing_to_act_on_in_one_line()
    {
        Run("点击开始游戏");
        var printed = output.ToString().Length;
        var dropPoint = Position("掉落点");
        Run("fly", "显示", "land", "house 9");
        // Each command finds nothing and prints exactly one line: "fly" matches no method, 显示's
        // object is still hidden, no house has dropped, and 9 is out of range. No frame runs, so
        // the drop point stays put.
        Assert.Equal(4, output.ToString()[printed..].Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);
        Assert.Equal(dropPoint, Position("掉落点"));
    }
}
