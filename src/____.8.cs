using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Button handler that returns to scene build index 0 by loading it asynchronously.
/// </summary>
public class 返回菜单 : MonoBehaviour
{
    public void 点击返回菜单()
    {
        SceneManager.LoadSceneAsync(0);
    }
}
