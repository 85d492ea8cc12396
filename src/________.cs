using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Moves fanzi back and forth between x = -5 and x = 5 at 6 units per second, reversing when it
/// reaches a bound.
/// </summary>
public class 掉落点移动 : MonoBehaviour
{
    public Transform fanzi;
    private int fangxian = 1;
    void Update()
    {
        yidong();
    }
    //让这个物体动
    private void yidong()
    {
        //左右移动
        fanzi.position = new Vector3(fanzi.position.x + 6 * fangxian * Time.deltaTime, fanzi.position.y, fanzi.position.z);
        // The move happens before the check, so x can pass a bound by one frame's step (6 ×
        // deltaTime) before the flip brings it back.
        if (fanzi.position.x >= 5f)
        {  
            fangxian *= -1;
            return;
        }
        if (fanzi.position.x <= -5f)
        {     
            fangxian *= -1;
            return;
        }
    }
}
