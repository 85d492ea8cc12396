using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// A mouse release removes the 第五个房子移动 mover and turns on gravity. Touching an "a1" object plays
/// the sound and removes this script, so later clicks do nothing.
/// </summary>
public class 第五个房子掉落:MonoBehaviour
{
    public Rigidbody2D ganti;
   
    void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            Destroy(this.GetComponent<第五个房子移动>());//生成后移动相关误差，停止移动
            ganti.gravityScale = 1;
        }
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "a1")
        {
            //掉落音效
            GetComponent<AudioSource>().Play();
            Destroy(this);
        }
    }
}
