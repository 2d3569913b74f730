/*
 * Plays a timed ending slideshow of three backgrounds, each showing its text children one at a
 * time, then hands control back to the UI manager. Awake caches the manager and the three
 * background objects. Each enable starts the coroutine afresh, which steps through eight
 * seven-second captions before calling x_ending.
 */
using UnityEngine;
using System.Collections;

public class Ending : MonoBehaviour
{
    UIManager aUIManager;
    GameObject end01, end02, end03;

    void Awake()
    {
        // Needs an object tagged ui_manager with a UIManager component when this awakens; without
        // one, GetComponent is called on null and throws.
        aUIManager = GameObject.FindGameObjectWithTag ("ui_manager").GetComponent<UIManager>();
        
        end01 = transform.FindChild("bg01").gameObject;
        end02 = transform.FindChild("bg02").gameObject;
        end03 = transform.FindChild("bg03").gameObject;
    }

    void OnEnable()
    {
        // Runs on every enable, so showing the ending again replays it from the first caption.
        StartCoroutine("timer");
    }

    IEnumerator timer()
    {
        /*****_bg01_****/
        end01.SetActive(true);
        end02.SetActive(false);
        end03.SetActive(false);

        end01.transform.FindChild("txt01").gameObject.SetActive(true);
        end01.transform.FindChild("txt02").gameObject.SetActive(false);
        end01.transform.FindChild("txt03").gameObject.SetActive(false);
        // Each caption stays for 7 seconds, and the next one is set up only after that wait ends.
        yield return new WaitForSeconds(7f);

        end01.transform.FindChild("txt01").gameObject.SetActive(false);
        end01.transform.FindChild("txt02").gameObject.SetActive(true);
        end01.transform.FindChild("txt03").gameObject.SetActive(false);
        yield return new WaitForSeconds(7f);
        
        end01.transform.FindChild("txt01").gameObject.SetActive(false);
        end01.transform.FindChild("txt02").gameObject.SetActive(false);
        end01.transform.FindChild("txt03").gameObject.SetActive(true);
        yield return new WaitForSeconds(7f);



        /*****_bg02_****/
        end01.SetActive(false);
        end02.SetActive(true);
        end03.SetActive(false);

        end02.transform.FindChild("txt01").gameObject.SetActive(true);
        end02.transform.FindChild("txt02").gameObject.SetActive(false);
        yield return new WaitForSeconds(7f);

        end02.transform.FindChild("txt01").gameObject.SetActive(false);
        end02.transform.FindChild("txt02").gameObject.SetActive(true);
        yield return new WaitForSeconds(7f);

     

        /*****_bg03_****/
        end01.SetActive(false);
        end02.SetActive(false);
        end03.SetActive(true);

        end03.transform.FindChild("txt01").gameObject.SetActive(true);
        end03.transform.FindChild("txt02").gameObject.SetActive(false);
        end03.transform.FindChild("txt03").gameObject.SetActive(false);
        yield return new WaitForSeconds(7f);

        end03.transform.FindChild("txt01").gameObject.SetActive(false);
        end03.transform.FindChild("txt02").gameObject.SetActive(true);
        end03.transform.FindChild("txt03").gameObject.SetActive(false);
        yield return new WaitForSeconds(7f);
        
        end03.transform.FindChild("txt01").gameObject.SetActive(false);
        end03.transform.FindChild("txt02").gameObject.SetActive(false);
        end03.transform.FindChild("txt03").gameObject.SetActive(true);
        yield return new WaitForSeconds(7f);

        // Reached only if the object stays active for the full 56 seconds, since deactivating it
        // stops the coroutine.
        aUIManager.x_ending();
    }
}
