using UnityEngine;
using UnityEngine.UI;

public class 暂定界面的分数获取 : MonoBehaviour
{
    public Text fenshu;
    public Text fenshu2;

    // Update is called once per frame
    void Update()
    {
        // Copied every frame so the pause screen mirrors the live value.
        fenshu2.text = fenshu.text;
    }
}
