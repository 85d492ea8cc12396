/*
 * Every frame, maps the current score stored in PlayerPrefs to a layer name and writes it to
 * fenshu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class 关卡数 : MonoBehaviour
{
    //游戏楼层
    public Text fenshu;
   int lou = 0;
    void Update()
    {
        lou= PlayerPrefs.GetInt(分数储存.当前分数);
        // The cut points are under 30, 30–44, 45–64, 65–79, 80–99 and over 99. An unset key reads
        // as 0, which gives the first name.
        if (lou < 30)
        {
            fenshu.text = "交流层";
        }
        else if (30<=lou&&lou<45)
        {
            fenshu.text = "平流层";
        }
        else if (45<=lou&&lou<65)
        {
            fenshu.text = "中间层";
        }
        else if (65<=lou&&lou<80)
        {
            fenshu.text = "暖层";
        }
        else if (80<=lou&&lou<=99)
        {
            fenshu.text = "散逸层";
        }
        else if (lou>99)
        {
            fenshu.text = "大气层外";
        }

    }
}
