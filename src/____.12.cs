/*
 * On start, sets the attached AudioSource volume from the saved sound-effect level, defaulting to
 * 0.8.
 */
using UnityEngine;

public class 音效音量 : MonoBehaviour
{
    void Start()
    {
        GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat(分数储存.音效,0.8f);
    }
    void Update()
    {
    }
}
