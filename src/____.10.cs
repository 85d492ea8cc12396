using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Once the text in a reads 100, counts elapsed time. After 5 seconds it lowers jintou by 8 units
/// per second until its y is no longer above 0.
/// </summary>
public class 通关镜头 : MonoBehaviour
{
    public Transform jintou;
    public Text a;
    float time;
    void Start()
    {   
    }
    void Update()
    {
        // a must hold an integer string every frame for int.Parse to succeed.
        if(int.Parse(a.text)==100)
        {
            time+=Time.deltaTime;
                if (jintou.position.y>0&&time>5)
                {
                    jintou.position = new Vector3(jintou.position.x, jintou.position.y - Time.deltaTime * 8, jintou.position.z);

                }
        }
    }
}
