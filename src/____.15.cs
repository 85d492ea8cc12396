using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Counts mouse-button releases and raises ganti's linear drag in steps as the count grows, so more
/// clicks slow it further.
/// </summary>
public class 空气阻力 : MonoBehaviour
{
    private int dianji=0;
    public Rigidbody2D ganti;

    void Update()
    {
        if(Input.GetMouseButtonUp(0))
        {
            dianji++;
        }
        // Nine to twelve releases give drag 23, 13–15 give 40, 16–19 give 100 and 20–29 give 500.
        // Eight or fewer leave drag unchanged, and from 30 on nothing reassigns it.
        if(dianji>8&&dianji<13)
        {
            ganti.drag=23f;
        }
        else if(dianji>=13&&dianji<16)
        {
            ganti.drag=40;
        }else if(dianji>=16&&dianji<20)
        {
            ganti.drag=100;
        }else if(dianji>=20&&dianji<30)
        {
            ganti.drag=500f;
        }
        else if (dianji>=20&&dianji<25)
        {
            ganti.drag=1000000;

        }
    }
}
