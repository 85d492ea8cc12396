using UnityEngine;
using UnityEngine.SceneManagement;

public class 显示一个游戏体 : MonoBehaviour
{
    public GameObject ob;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Any left-button release shows ob, and nothing here hides it again.
        if(Input.GetMouseButtonUp(0))
        {
            ob.SetActive(true);
        }
    }
}
