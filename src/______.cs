using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Once the stored current score reaches 100, accumulates time and activates ob after more than 5
/// seconds. time is never reset.
/// </summary>
public class 显示通过画面 : MonoBehaviour

{
    public GameObject ob;
    float time=0;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
             if(PlayerPrefs.GetInt(分数储存.当前分数)>=100)
           {
               time+=Time.deltaTime;
             if(time>5)
            {
                ob.SetActive(true);
            }
           }
          
    }
}
