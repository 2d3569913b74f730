/*
 * Walks the object back and forth along x at a fixed z, turning it 180 degrees about y at each end
 * so it faces its direction of travel.
 */
using UnityEngine;

public class Dog : MonoBehaviour
{
    Transform t;
    Vector3 temp_clear;
    /// <summary>
    /// Units per second, scaled by Time.smoothDeltaTime, so at 60 fps a step is about 0.92.
    /// </summary>
    float run_speed = 55.0f;
    bool di=true;
    Quaternion rot;
    
    void Start()
    {
        t = transform;
        rot = Quaternion.identity;
        rot.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
    }

    void LateUpdate()
    {
        if(di)
        {
            temp_clear.x = t.position.x + run_speed * Time.smoothDeltaTime;
            temp_clear.y = t.position.y;
            temp_clear.z = -815.0f;
            
            t.position = temp_clear;
            
            // The turn happens only after passing 1280, so the object can overshoot by one step
            // before heading back.
            if(t.position.x > 1280.0f)
            {
                di = false;
                t.rotation = rot;
            }
        }
        else
        {
            temp_clear.x = t.position.x - run_speed * Time.smoothDeltaTime;
            temp_clear.y = t.position.y;
            temp_clear.z = -815.0f;
            
            t.position = temp_clear;
            
            if(t.position.x < -650.0f)
            {
                di = true;
                t.rotation = Quaternion.identity;
            }
        }
    }
}
