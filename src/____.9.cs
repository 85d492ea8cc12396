using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Quits the application and logs a message. In the Editor, Application.Quit has no effect.
/// </summary>
public class 退出游戏 : MonoBehaviour
{
    public void 退出()
    {
        Application.Quit();
        Debug.Log("退出游戏启动");
    }
}
