using UnityEngine;


using UnityEngine.SceneManagement;

/// <summary>
/// Button handler that loads scene build index 3 asynchronously.
/// </summary>
public class 跳转最高分 : MonoBehaviour
{
    public void 点击最高分()
    {
        SceneManager.LoadSceneAsync(3);
    }
}
