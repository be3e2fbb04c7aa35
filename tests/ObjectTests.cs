/*
 * Tests Tracker's helpers for showing and hiding objects and action icons, pointing the tutorial
 * arrow, and driving Mr Handy's lighting and carrying states. A last test checks that copying a
 * component gives a new instance with the same public values on the target object. Each test
 * builds its objects in the stub scene and asserts activeSelf flags, state enums, positions and
 * fields after each call.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ObjectTests : SceneTest
{
    [Fact]
    public void ShowingAndHidingObjects() {
        GameObject[] Objts = Enumerable.Range(0, 4).Select(i => new GameObject("Objt " + i)).ToArray();
        Transform[] Transforms = Objts.Select(G => G.transform).ToArray();

        Tracker.ObjectCheckDisabler(Objts[0]);
        // Null entries in arrays are passed over, and a null GameObject does not throw.
        Tracker.ObjectCheckDisabler(new[] { Objts[1], null });
        // Transform arrays and lists act on the transforms' GameObjects.
        Tracker.ObjectCheckDisabler(new[] { Transforms[2] });
        Tracker.ObjectCheckDisabler(new List<Transform> { Transforms[3] });
        Assert.DoesNotContain(Objts, G => G.activeSelf);
        Tracker.ObjectCheckEnabler(Objts[0]);
        Tracker.ObjectCheckEnabler(new[] { Objts[1] });
        Tracker.ObjectCheckEnabler(new[] { Transforms[2], null });
        Tracker.ObjectCheckEnabler(new List<Transform> { Transforms[3] });
        Assert.All(Objts, G => Assert.True(G.activeSelf));
        Tracker.ObjectCheckEnabler((GameObject)null);

        GameObject Icon = new GameObject("Icon");
        ActionIconChangerOnInput Changer = Icon.AddComponent<ActionIconChangerOnInput>();
        Tracker.ActionIconEnabler(Icon, false);
        Assert.False(Icon.activeSelf);
        Tracker.ActionIconEnabler(Icon, true);
        Assert.True(Icon.activeSelf);

        Icon.SetActive(false);
        Tracker.MakeActionIconStandByM(ref Icon);
        // On an inactive icon, the stand-by call shows it and sets Active; called again on the
        // shown icon, it sets Inactive. The active call works the other way around.
        Assert.Equal((true, ActionIconChangerOnInput.Staters.Active), (Icon.activeSelf, Changer.CurrState));
        Tracker.MakeActionIconStandByM(ref Icon);
        Assert.Equal(ActionIconChangerOnInput.Staters.Inactive, Changer.CurrState);
        Icon.SetActive(false);
        Tracker.MakeActionIconActiveM(ref Icon);
        Assert.Equal((true, ActionIconChangerOnInput.Staters.Inactive), (Icon.activeSelf, Changer.CurrState));
        Tracker.MakeActionIconActiveM(ref Icon);
        Assert.Equal(ActionIconChangerOnInput.Staters.Active, Changer.CurrState);
    }

    [Fact]
    public void TutorialArrowPointsAndStops() {
        GameObject Arrow = new GameObject("Tutorial Arrow Fab");
        Renderer Drawn = Arrow.AddComponent<Renderer>();
        TutArrowFabScr Pointer = Arrow.AddComponent<TutArrowFabScr>();
        GameObject Door = new GameObject("Door");
        Door.transform.position = new Vector3(5, 1, 0);

        Tracker.TutArrowStopperAtM();
        Assert.False(Drawn.enabled);
        Tracker.TutArrowPointAtM(Door, new Vector2(0, 2));
        // The arrow is placed at the target plus the offset: (5, 1, 0) + (0, 2) gives (5, 3, 0),
        // with a default size of 1.
        Assert.Equal((true, Door, new Vector3(5, 3, 0), 1f), (Drawn.enabled, Pointer.Target, Arrow.transform.position, Pointer.SizerMult));
        Tracker.TutArrowPointAtM(Door, new Vector2(1, 0), 2);
        // (5, 1, 0) + (1, 0) gives (6, 1, 0), and the third argument sets the size to 2.
        Assert.Equal((new Vector3(6, 1, 0), 2f), (Arrow.transform.position, Pointer.SizerMult));
        Tracker.TutArrowStopperAtM();
        Assert.Equal((false, null), (Drawn.enabled, Pointer.Target));
    }

    [Fact]
    public void MrHandyCarriesAndLightsCandles() {
        MrHandyManagerScript Manager = new GameObject("Mr Handy Manager").AddComponent<MrHandyManagerScript>();
        Manager.MrHandy = new GameObject("Mr Handy");
        MrHandyCharacterScript Handy = Manager.MrHandy.AddComponent<MrHandyCharacterScript>();
        Handy.transform.position = new Vector3(0, 0, 4);
        GameObject Box = new GameObject("Box");

        Tracker.DeactivateHandyM();
        Tracker.MakeHandyGoingLit(new Vector3(1, 2, 3));
        // A lighting request leaves Handy following while he is deactivated, and again while
        // CandleLifeTime is 3.
        Assert.Equal(MrHandyCharacterScript.MrHandyStates.Following, Handy.CurrHandyState);
        Tracker.ActivateHandyM();
        Handy.CandleLifeTime = 3;
        Tracker.MakeHandyGoingLit(new Vector3(1, 2, 3));
        Assert.Equal(MrHandyCharacterScript.MrHandyStates.Following, Handy.CurrHandyState);
        Tracker.KillHandyLife();
        Tracker.MakeHandyGoingLit(new Vector3(1, 2, 3));
        // After KillHandyLife the request is taken: x and y come from the target, z stays at
        // Handy's own 4, and the candle time is 0.
        Assert.Equal((MrHandyCharacterScript.MrHandyStates.LittingCandles, new Vector3(1, 2, 4), 0f), (Handy.CurrHandyState, Handy.LittinVector, Handy.CandleLifeTime));
        Tracker.MakeHandyStopLit();
        Assert.Equal(MrHandyCharacterScript.MrHandyStates.Following, Handy.CurrHandyState);

        Tracker.DeactivateHandyM();
        Tracker.MakeHandyCarry(Box);
        // Carrying shows Mr Handy again even after DeactivateHandyM.
        Assert.Equal((true, Box, MrHandyCharacterScript.MrHandyStates.Carrying), (Manager.MrHandy.activeSelf, Handy.CarryObjt, Handy.CurrHandyState));
        Tracker.MakeHandyCarry(Box, new Vector3(0, 1, 0));
        Assert.Equal(new Vector3(0, 1, 0), Handy.CarryOffset);
    }

    [Fact]
    public void ComponentCopyTakesThePublicFields() {
        GameObject Enemy = new GameObject("Enemy");
        PlayerHeatlhScript Lifer = Enemy.AddComponent<PlayerHeatlhScript>();
        (Lifer.CurrentHealth, Lifer.MaxHealth, Lifer.CurrStatus) = (3, 9, PlayerHeatlhScript.Statuses.Poisoned);
        GameObject Copy = new GameObject("Copy");

        Tracker.ComponentAdderCopyM(Lifer, ref Copy);

        PlayerHeatlhScript Copied = Copy.GetComponent<PlayerHeatlhScript>();
        Assert.NotSame(Lifer, Copied);
        // The copy is a separate instance with the same values, and it belongs to the target
        // object.
        Assert.Equal((3, 9, PlayerHeatlhScript.Statuses.Poisoned, Copy), (Copied.CurrentHealth, Copied.MaxHealth, Copied.CurrStatus, Copied.gameObject));
    }
}
