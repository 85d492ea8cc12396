using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Each mouse release while the current score is under 99 arms 29 physics steps. From the fifth
/// release on, each armed step raises jintou by 0.1, about 2.9 units per release.
/// </summary>
public class 镜头移动 : MonoBehaviour
{
    public Transform jintou;
    float time;
    int dianji=0;
    void FixedUpdate()
    {
        if(dianji>=5&&time>0)
        {
             jintou.position= new Vector3(jintou.position.x,jintou.position.y+0.1f,jintou.position.z);
             time--;
        }
    }
    void Update()
    {
        if(Input.GetMouseButtonUp(0)&&PlayerPrefs.GetInt(分数储存.当前分数)<99)
        {
            // A new click resets the countdown to 29 rather than adding to it.
            time=29;
            dianji++;

        }
    }
}
