using UnityEngine;
using UnityEngine.SceneManagement;
public class 空气阻力 : MonoBehaviour
{
    private int dan=0;
    public Rigidbody2D ganti;

    void Update()
    {
        if(Input.GetMouseButtonUp(0))
        {
            dan++;
        }
        if(dan>8&&dan<13)
        {
            ganti.drag=23f;
        }
        else if(dan>=13&&dan<16)
        {
            ganti.drag=40;
        }else if(dan>=16&&dan<20)
        {
            ganti.drag=100;
        }else if(dan>=20&&dan<30)
        {
            ganti.drag=500f;
        }
        else if (dan>=20&&dan<25)
        {
            ganti.drag=1000000;

        }
    }
}
