using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// When a trigger collider tagged "a1" enters, starts loading scene build index 2 asynchronously
/// and logs a debug message.
/// </summary>
public class 游戏判定 : MonoBehaviour
{
    public GameObject ob;
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "a1")
        {
            SceneManager.LoadSceneAsync(2);
            Debug.Log("abc");
        }
    }
}
