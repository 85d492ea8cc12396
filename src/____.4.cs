using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class 失败分数 : MonoBehaviour
{
    //游戏楼层
    public Text fenshu;
    int al;
    int al1;
    void Update()
    {
        al= PlayerPrefs.GetInt(分数储存.当前分数);
        al1=PlayerPrefs.GetInt(分数储存.最高分数);
        if(al>al1)
        {
        PlayerPrefs.SetInt(分数储存.最高分数,al);
        }
        fenshu.text=al.ToString();
    }
}
