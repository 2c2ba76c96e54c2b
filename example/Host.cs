/*
 * Builds a crowd controller and a house ad on stub game objects and drives them through their
 * message hooks. Crowd and HouseAd add the component, fill its fields and send Awake or Start
 * themselves, because the stub AddComponent calls no hooks. Main feeds the crowd trigger stays,
 * then starts a local AdServer before the ad is created so the ad's requests reach it.
 */
using System;
using UnityEngine;

public class Host {

    public static crowdController Crowd()
    {
        GameObject crowd = new GameObject();
        crowdController controller = (crowdController)crowd.AddComponent(typeof(crowdController));
        controller.activeCrowd = new[] { new GameObject(), new GameObject() };
        controller.pickUpTime = 1;
        controller.canCountTime = true;
        crowd.SendMessage("Awake");
        crowd.SendMessage("Start");
        return controller;
    }

    public static houseadnew HouseAd()
    {
        GameObject ad = new GameObject();
        Transform child = ad.transform;
        for (int i = 0; i < 4; i++)
        {
            // Assignment runs right to left: a new object becomes the parent of the current top,
            // and child then moves up to it, so the ad ends with four ancestors.
            child = child.parent = new GameObject().transform;
        }
        houseadnew houseAd = (houseadnew)ad.AddComponent(typeof(houseadnew));
        houseAd.tempmat = new Material();
        ad.SendMessage("Start");
        return houseAd;
    }

    public static void Main()
    {
        crowdController controller = Crowd();
        Collider player = (Collider)new GameObject().AddComponent(typeof(Collider));
        player.tag = "Player";
        Time.deltaTime = 0.25f;
        // With deltaTime 0.25 and pickUpTime 1, passed takes 0, 0.25, 0.5, 0.75 and 1, so the
        // trigger stays five times.
        for (float passed = 0; passed <= controller.pickUpTime; passed += Time.deltaTime)
        {
            controller.gameObject.SendMessage("OnTriggerStay", player);
        }
        Console.WriteLine("crowd picked up: " + controller.pickedUp + ", members shown: " + Array.Exists(controller.activeCrowd, member => member.activeSelf));
        // 300 × 250 × 3 = 225,000 bytes, the size of a 300 by 250 RGB24 image.
        new AdServer(8090, new byte[300 * 250 * 3]);
        GameObject ad = HouseAd().gameObject;
        Console.WriteLine("banner bytes shown: " + ad.GetComponent<UITexture>().material.mainTexture.bytes.Length);
        ad.SendMessage("OnClick");
        ad.SendMessage("OnDestroy");
    }
}
