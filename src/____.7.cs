using UnityEngine;
using UnityEngine.SceneManagement;


/// <summary>
/// Opens and closes the settings panel xuanze, and saves the music and sound-effect levels passed
/// in by slider callbacks to PlayerPrefs.
/// </summary>
public class 游戏设置 : MonoBehaviour
{
    public GameObject xuanze;

    public void 显示设置界面()
    {
        xuanze.SetActive(true);
    }
    public void 隐藏设置界面()
    {
        xuanze.SetActive(false);
    }
    public void 返回游戏开始菜单()
    {
        xuanze.SetActive(false);
    }
    //音量大小调整
    public void music(float gamemusic)
    {
        PlayerPrefs.SetFloat(分数储存.音乐, gamemusic);
        // Applies the music level at once to the panel's AudioSource. The sound-effect level is
        // only saved here and is read by other scripts in their Start.
        xuanze.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat(分数储存.音乐);
    }
    public void yinxiao(float gamemusic)
    {
        PlayerPrefs.SetFloat(分数储存.音效, gamemusic);
    }
}
