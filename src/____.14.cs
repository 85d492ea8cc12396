using UnityEngine;
using UnityEngine.SceneManagement;
public class 机械臂回收 : MonoBehaviour
{
    public GameObject jixie;
    public Rigidbody2D ganti;
    // Start is called before the first frame update
    void Start()
    {
    
    }
    

    // Update is called once per frame
    void Update()
    {
        if(Input.GetMouseButtonUp(0))
        {
            // Each release schedules the arm's destruction in 5 seconds, and a gravityScale of -1
            // pushes the rod upward.
            Destroy(jixie, 5);
            ganti.gravityScale= -1 ;
        }
        
    }
}
