using UnityEngine;
using UnityEngine.UI;

public class 滑动条音乐 : MonoBehaviour

{

    void Start()
    {
        GetComponent<Slider>().value = PlayerPrefs.GetFloat("音乐",0.8f);
    }

    void Update()
    {
    }
}
