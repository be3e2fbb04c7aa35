/*
 * Checks that damage with a toss lowers health by both hits, sets the body's velocity, freezes
 * rotation and Z movement, leaves the player exploring and plays one of two hurt sounds.
 */
using UnityEngine;
using Xunit;

public class DamageTests : SceneTest
{
    [Fact]
    public void DamageAndTossHurtsPushesAndPlaysADamageSound() {
        Explore_Movement Exper = MakePlayer();
        AudioSource[] Secondary = MakeSecondary(2);
        PlayerHeatlhScript Lifer = Exper.GetComponent<PlayerHeatlhScript>();
        Lifer.CurrentHealth = 20;
        Exper.GetComponent<Rigidbody>().velocity = new Vector3(5, 5, 5);

        Tracker.PlayerDamageAndTossUp(Exper.gameObject, 3, new Vector3(1, 1, 0), 3, 2);
        Tracker.PlayerDamageNoToss(2);

        // A health of 20 minus hits of 3 and 2 leaves 15.
        Assert.Equal(15, Lifer.CurrentHealth);
        Rigidbody Body = Exper.GetComponent<Rigidbody>();
        Assert.Equal(new Vector3(3, 6, 0), Body.velocity);
        Assert.Equal(RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ, Body.constraints);
        Assert.Equal(Explore_Movement.Player_States.Exploring, Exper.Over_State);
        Assert.Contains(Secondary[0].Played[0].name, new[] { "Sound 10", "Sound 29" });
    }
}
