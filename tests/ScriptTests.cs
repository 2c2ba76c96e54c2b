/*
 * Checks crowd pick-up and the house ad against the stubs. A trigger stay counts only for a
 * collider tagged Player. The ad takes its banner and click link from the AdServer started most
 * recently, because each one becomes the default HttpClient proxy.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScriptTests {

    [Fact]
    public void PlayerStayingPastPickUpTimePicksUpCrowd()
    {
        crowdController controller = Host.Crowd();
        Collider collider = (Collider)new GameObject().AddComponent(typeof(Collider));
        // A single stay of 2 already passes pickUpTime 1, so one message decides each case.
        Time.deltaTime = 2;
        controller.gameObject.SendMessage("OnTriggerStay", collider);
        Assert.False(controller.pickedUp);
        collider.tag = "Player";
        controller.gameObject.SendMessage("OnTriggerStay", collider);
        Assert.True(crowdController.I.pickedUp && controller.isCollected);
        Assert.DoesNotContain(controller.activeCrowd, member => member.activeSelf);
        controller.EnableCrowd();
        Assert.All(controller.activeCrowd, member => Assert.True(member.activeSelf));
    }

    [Fact]
    public void HouseAdShowsBannerAndOpensLandingLink()
    {
        // With no banner this server answers the ad request with empty text, and the ad then adds
        // no UITexture.
        new AdServer(8091, null);
        Assert.Null(Host.HouseAd().gameObject.GetComponent<UITexture>());
        byte[] banner = { 1, 2, 3 };
        new AdServer(8092, banner);
        GameObject ad = Host.HouseAd().gameObject;
        Assert.Equal(banner, ad.GetComponent<UITexture>().material.mainTexture.bytes);
        StringWriter output = new();
        // Captures the console because the stub OpenURL prints the link instead of opening it. The
        // server echoes the s value from the click into the landing link.
        Console.SetOut(output);
        ad.SendMessage("OnClick");
        Assert.Contains("ads.example/landing?s=YOUR_BANNER_ID", output.ToString());
    }
}
