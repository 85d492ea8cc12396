using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Counts mouse releases as the floor count, shows it in fenshu and stores it as the current score.
/// It also raises the stored best when that is exceeded.
/// </summary>
public class 楼层数 : MonoBehaviour
{
    //游戏楼层
    private int lou = 0;

    public Text fenshu;
    void Update()
    {
       // The lou < 100 guard caps the count at 100, so further clicks change nothing.
       if(Input.GetMouseButtonUp(0) &&lou<100)
        {
            lou++;
            fenshu.text=lou.ToString();
            PlayerPrefs.SetInt(分数储存.当前分数, lou);
            if(PlayerPrefs.GetInt(分数储存.当前分数)>PlayerPrefs.GetInt(分数储存.最高分数))
            {
                     PlayerPrefs.SetInt(分数储存.最高分数,PlayerPrefs.GetInt(分数储存.当前分数));
            }
        }
        
    }
}
