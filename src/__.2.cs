/*
 * Shows and hides four assigned UI GameObjects, and sets Time.timeScale to 0 or 1 to freeze or
 * resume time. Each public method makes one kind of change, so UI events combine them as needed.
 */
using UnityEngine;

public class 暂停 : MonoBehaviour
{
    public GameObject yin;
    public GameObject ob;
    public GameObject yin2;
    public GameObject yin3;

    //显示暂停页面
    public void 显示()
    {
        ob.SetActive(true);
    }
    //显示游戏设置(开始页面)
    public void 显示2()
    {
        yin2.SetActive(true);
    }
        //显示游戏设置（游戏中）
        public void 显示3()
    {
        yin3.SetActive(true);
    }

    //退出暂停界面
    public void 隐藏()
    {
        // Deactivates both yin and yin2, so leaving the pause view also closes the start-page
        // settings panel if it is open.
        yin.SetActive(false);
        yin2.SetActive(false);
    }
    //退出游戏设置界面1
    public void 隐藏2()
    {
        yin2.SetActive(false);
    }
        //退出游戏设计界面2
        public void 隐藏3()
    {
        yin3.SetActive(false);
    }
    public void 时间静止()
    {
        // At a timeScale of 0, Time.deltaTime is 0, so Update-driven movement halts and physics
        // steps stop.
        Time.timeScale = 0;
    }
    public void 时间继续()
    {
        Time.timeScale = 1;
    }
}
