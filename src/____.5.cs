using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;

/// <summary>
/// Shows a title for the current score, using the same ranges as the best-score title display, and
/// clears the text below 30.
/// </summary>
public class 失败成就 : MonoBehaviour
{
        public Text fenshu;
    int lou = 0;
    void Update()
    {
        lou = PlayerPrefs.GetInt(分数储存.当前分数);
        // For example, a score of 70 satisfies 65 <= lou < 80 and gets the fourth title. A score
        // of 100 or more gets the last title.
        if (lou < 30)
        {
            fenshu.text =null ;
        }
        else if (30 <= lou && lou < 45)
        {
            fenshu.text =  "平流层大师";
        }else if (45 <= lou && lou < 65)
        {
            fenshu.text=  "中间层宗师";
        }
        else if (65 <= lou && lou < 80)
        {
            fenshu.text=  "暖层传说";
        }
        else if (80 <= lou && lou <= 99)
        {
            fenshu.text = "散逸层传奇";
        }
        else if (lou > 99)
        {
            fenshu.text = "超神";
        }


    }
}
