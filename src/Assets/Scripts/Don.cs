using UnityEngine;

public class Don : MonoBehaviour
{
    int index;
    
    // Use this for initialization
    void Start()
    {
        Destroy(gameObject, 4f);
    }
}
