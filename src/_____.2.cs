using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On start, sets the attached Slider to the saved music level, or 0.8 if unset.
/// </summary>
public class 滑动条音乐 : MonoBehaviour

{

    void Start()
    {
        GetComponent<Slider>().value = PlayerPrefs.GetFloat(分数储存.音乐,0.8f);
    }

    void Update()
    {
    }
}
