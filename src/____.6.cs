using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Button handler that starts loading scene build index 1 asynchronously.
/// </summary>
public class 开始游戏 : MonoBehaviour
{
    public void 点击开始游戏()
    {
        SceneManager.LoadSceneAsync(1);
    }
}
