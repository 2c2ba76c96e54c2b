using UnityEngine;
using Xunit;

public class ScriptTests {

    [Fact]
    public void PlayerStayingPastPickUpTimePicksUpCrowd()
    {
        crowdController controller = Host.Crowd();
        Collider collider = (Collider)new GameObject().AddComponent(typeof(Collider));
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
}
