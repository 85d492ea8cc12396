using UnityEngine;

public class 音效音量 : MonoBehaviour
{
    void Start()
    {
        GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("音效",0.8f);
    }
    void Update()
    {
    }
}
