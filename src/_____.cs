using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Every frame, maps the stored best score to a layer name in fenshu, using the same cut points as
/// the current-score display.
/// </summary>
public class 最高分成就 : MonoBehaviour
{
    //游戏楼层
    public Text fenshu;
    int gao = 0;
    void Update()
    {
        gao = PlayerPrefs.GetInt(分数储存.最高分数);
        // For example, a best of 45 fails the first two tests and matches 45 <= gao < 65. Scores
        // above 99 get the last name.
        if (gao < 30)
        {
            fenshu.text = "交流层";
        }
        else if (30 <= gao && gao < 45)
        {
            fenshu.text = "平流层";
        }else if (45 <= gao && gao < 65)
        {
            fenshu.text = "中间层";
        }
        else if (65 <= gao && gao < 80)
        {
            fenshu.text = "暖层";
        }
        else if (80 <= gao && gao <= 99)
        {
            fenshu.text = "散逸层";
        }
        else if (gao > 99)
        {
            fenshu.text = "大气层外";
        }


    }
}
