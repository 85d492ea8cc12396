using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Every frame, shows the current score and writes it as the new best if it beats the stored one.
/// </summary>
public class 失败分数 : MonoBehaviour
{
    //游戏楼层
    public Text fenshu;
    int lou;
    int gao;
    void Update()
    {
        lou= PlayerPrefs.GetInt(分数储存.当前分数);
        gao=PlayerPrefs.GetInt(分数储存.最高分数);
        // This check keeps the stored best from decreasing.
        if(lou>gao)
        {
        PlayerPrefs.SetInt(分数储存.最高分数,lou);
        }
        fenshu.text=lou.ToString();
    }
}
