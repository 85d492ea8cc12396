using UnityEngine;

using UnityEngine.UI;
/// <summary>
/// On each mouse release while zhuangyao shows under 100, clones ab at fangzi's position and
/// rotation as a child of hengzou.
/// </summary>
public class fanzichuangjian : MonoBehaviour
{


    public GameObject ab;
    public Transform fangzi;
    public Transform hengzou;
    public Text zhuangyao;


    private void Update()
    {
        // This runs every frame, so zhuangyao must always hold an integer string.
        int lou = int.Parse(zhuangyao.text);
        if (Input.GetMouseButtonUp(0) && lou < 100)
        {
            Instantiate(ab, fangzi.position, fangzi.rotation, hengzou);
        }
        
    }
}
