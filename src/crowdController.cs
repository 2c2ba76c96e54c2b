/*
 * Shows or hides all activeCrowd objects as a group and tracks this in isCollected. It also hides
 * them once a Player-tagged collider has stayed in this trigger longer than pickUpTime while
 * canCountTime is set.
 */
using UnityEngine;

public class crowdController : BMBSingleton<crowdController> {

    public GameObject[] activeCrowd;
    public bool isCollected;
    public bool canCountTime;
    public bool pickedUp;
    public float timer;
    public float pickUpTime;


    void Start()
    {
        
        isCollected = false;
        crowdController.I.pickedUp = false;
    }

    public void DisableCrowd()
    {
        isCollected = true;
        for (int i = 0; i < activeCrowd.Length; i++) 
        {
            activeCrowd[i].gameObject.SetActive(false);
        }
        
    }

    public void EnableCrowd()
    {
        isCollected = false;
        for (int i = 0; i < activeCrowd.Length;i++ )
        {
            activeCrowd[i].gameObject.SetActive(true);
        }

    }

    void OnTriggerStay(Collider collision)
    {
        if (canCountTime && collision.collider.tag == "Player")
        {
            // timer is not reset when the player leaves, so with pickUpTime 2, staying 1.5 s,
            // leaving, then staying 0.6 s more completes the pick-up.
            timer += Time.deltaTime;
            if (timer > pickUpTime)
            {
                pickedUp = true;
                // Clearing canCountTime stops counting until other code sets it again.
                canCountTime = false;
                timer = 0.0f;
                isCollected = true;
                DisableCrowd();
                
            }
        }
    }
}
