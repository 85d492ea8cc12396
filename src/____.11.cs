/*
 * On start, sets the attached AudioSource volume from the saved music level, defaulting to 0.8.
 */
using UnityEngine;

public class 音乐音量 : MonoBehaviour
{
    void Start()
    {
        GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat(分数储存.音乐,0.8f);
    }
    void Update()
    {
    }
}
