/*
 * Every frame, shows the stored best score in fenshu, reading 0 when none has been saved.
 */
using UnityEngine.UI;
using UnityEngine;
 using UnityEngine.SceneManagement;

public class 最高分 : MonoBehaviour
{
    public Text fenshu;
    int gao;
        void Update()
    {
        gao=PlayerPrefs.GetInt(分数储存.最高分数,0);
        fenshu.text=gao.ToString();
                 
    }
}
