using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Moves fanzi sideways at 4 units per second and reverses on any collision. For the first 1.5
/// seconds it also drops at 18 units per second.
/// </summary>
public class 第四个房子移动 : MonoBehaviour
{
    public Transform fanzi;
    private int fangxian = 1;
    float time=0;
    void Update()
    {
        yidong();
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        fangxian *=-1;//判断碰撞横向反向
    }
    //让这个物体动
    private void yidong()
    {
        //左右移动
        fanzi.position = new Vector3(fanzi.position.x + 4 * fangxian * Time.deltaTime, fanzi.position.y, fanzi.position.z);
        // The drop ends once time reaches 1.5 s, about 27 units (18 × 1.5) plus up to one frame's
        // step.
        if (time<1.5)
        {
            //下移
            fanzi.position = new Vector3(fanzi.position.x, fanzi.position.y - 18f * Time.deltaTime, fanzi.position.z);
            time += Time.deltaTime;
        }
   
    }
}
