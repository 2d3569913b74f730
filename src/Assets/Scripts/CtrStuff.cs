using UnityEngine;

public class CtrStuff : MonoBehaviour
{
    // 공장 재료 프리팹: 넘친 재료를 알바생에게 알림
    public void SetSort(string _s)
    {
        GameObject.FindGameObjectWithTag("bg_manager").GetComponent<BGManager>().staff_call(_s);
    }
}
