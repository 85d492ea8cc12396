using UnityEngine;

using UnityEngine.UI;
public class fanzichuangjian : MonoBehaviour
{


    public GameObject ab;
    public Transform fangzi;
    public Transform hengzou;
    public Text zhuangyao;


    private void Update()
    {
        int a = int.Parse(zhuangyao.text);
        if (Input.GetMouseButtonUp(0) && a < 100)
        {
            Instantiate(ab, fangzi.position, fangzi.rotation, hengzou);
        }
        
    }
}
