/*
 * Tests the numeric, geometry, GUI, random and string helpers reached through Tracker, feeding
 * small known inputs and comparing exact results. Some tests assign Time.time, Screen.width and
 * Screen.height directly so that time- and screen-based helpers give fixed numbers. The string
 * counts pass through Counted rather than calling the counter directly.
 */
using UnityEngine;
using Xunit;

public class ToolsTests : SceneTest
{
    [Fact]
    public void RangeAndBoundsChecks() {
        // The offset check is inclusive: 5 lies within 4 ± 1, and 5.5 does not.
        Assert.True(Tracker.CheckIfValueIfBetweenOffsetM(5, 4, 1));
        Assert.False(Tracker.CheckIfValueIfBetweenOffsetM(5.5f, 4, 1));
        // Both ends count, so 3 is inside [3, 4] while 4.1 is outside.
        Assert.True(Tracker.CheckIfValueIfBetweenValsM(3, 3, 4));
        Assert.False(Tracker.CheckIfValueIfBetweenValsM(4.1f, 3, 4));

        GameObject Box = new GameObject("Box");
        Box.transform.position = new Vector3(1, 2, 3);
        // The box at (1, 2, 3) passes with x in [0, 1] and y in [2, 3], edges included.
        Assert.True(Tracker.IfObjectInBounds(Box, 0, 1, 2, 3));
        // Here y = 2 is below the 2.5 lower limit.
        Assert.False(Tracker.IfObjectInBounds(true, Box, 0, 1, 2.5f, 3));
        // A range whose ends are equal still admits a value sitting on them.
        Assert.True(Tracker.IfObjectInBounds(false, Box.transform, 1, 1, 2, 2));
        Assert.False(Tracker.IfObjectInBounds(true, new Vector3(-1, 0, 0), 0, 1, 0, 1));
        // With six limits z is checked too: 3 falls outside [4, 5] but inside [3, 5].
        Assert.False(Tracker.IfObjectInBounds(true, Box.transform.position, 0, 1, 2, 3, 4, 5));
        Assert.True(Tracker.IfObjectInBounds(false, Box.transform.position, 0, 1, 2, 3, 3, 5));

        float Value = 0;
        // The value moves halfway, from 0 to 5, and the result is false because 5 is more than 1
        // from 10.
        Assert.False(Tracker.LerpOffsetToM(ref Value, 10, 1, 0.5f));
        Assert.Equal(5, Value);
        Value = 9.5f;
        // 9.5 is already within 1 of 10, so the call reports true and leaves the value untouched.
        Assert.True(Tracker.LerpOffsetToM(ref Value, 10, 1, 0.5f));
        Assert.Equal(9.5f, Value);

        // Halfway from x = 1 to x = 3 gives 2.
        Tracker.MoveToM(Box, new Vector3(3, 2, 3), 0.5f);
        Assert.Equal(new Vector3(2, 2, 3), Box.transform.position);
        // Moving halfway on each axis gives (3, 2, 6), and the result is false because the box was
        // not yet near the target.
        Assert.False(Tracker.MoveToBoolerM(Box, new Vector3(4, 2, 9), 0.5f, 0.5f));
        Assert.Equal(new Vector3(3, 2, 6), Box.transform.position);
        // With x only 0.4 from the target the call returns true and the box does not move, even
        // though z is still 3 away.
        Assert.True(Tracker.MoveToBoolerM(Box, new Vector3(3.4f, 2, 9), 0.5f, 0.5f));
        Assert.Equal(new Vector3(3, 2, 6), Box.transform.position);

        Assert.True(Tracker.SpriteHorizontalFlip(2, 2, false));
        Assert.False(Tracker.SpriteHorizontalFlip(1, 2, true));
        // The product is taken component by component: (1·2, 2·-3, 3·0) = (2, -6, 0).
        Assert.Equal(new Vector3(2, -6, 0), Tracker.Vector3MultiplierM(new Vector3(1, 2, 3), new Vector3(2, -3, 0)));

        float Starter = 0, Maxer = 0;
        Time.time = 12;
        // Starter takes the current time, and Maxer takes that time plus the duration: 12 + 3 =
        // 15.
        Tracker.TimeMakerM(ref Starter, ref Maxer, 3);
        Assert.Equal((12f, 15f), (Starter, Maxer));
    }

    [Fact]
    public void GuiLayout() {
        // The x and y fields act as the container size: (1024 − 200) / 2 = 412 and (768 − 100) / 2
        // = 334.
        Rect Centered = Tracker.CenteredRectTurnerM(new Rect(1024, 768, 200, 100));
        Assert.Equal(new Rect(412, 334, 200, 100), Centered);
        // Each field is the midpoint of the two rects' fields, for example (2 + 4) / 2 = 3 for the
        // width.
        Assert.Equal(new Rect(1, 2, 3, 4), Tracker.RectsHalferM(new Rect(0, 0, 2, 2), new Rect(2, 4, 4, 6)));
        Assert.Equal(new Rect(2, 4, 6, 8), Tracker.RectsAdderM(new Rect(1, 2, 3, 4), new Rect(1, 2, 3, 4)));
        // Only x and y are shifted, and width and height are kept.
        Assert.Equal(new Rect(11, 22, 3, 4), Tracker.RectOffsetsAdderM(new Rect(1, 2, 3, 4), 10, 20));

        Screen.width = 1920;
        Screen.height = 1080;
        Matrix4x4 Scaler = Tracker.ScreenMatrixAdjuster(new Matrix4x4());
        // The scale is screen size over 1024 × 768: 1920 / 1024 = 1.875 and 1080 / 768 = 1.40625,
        // with z left at 1.
        Assert.Equal((1.875f, 1.40625f, 1f), (Scaler.m00, Scaler.m11, Scaler.m22));
        Matrix4x4 ByRef = new Matrix4x4();
        Tracker.ScreenMatrixAdjuster(ref ByRef);
        // The ref overload must give the same matrix as the one that returns it.
        Assert.Equal(Scaler, ByRef);

        Explore_Movement Exper = MakePlayer();
        Texture2D Keys = new Texture2D(), Pad = new Texture2D();
        // With the player's default input the keyboard texture is chosen.
        Assert.Same(Keys, Tracker.GuiTextureSetterOnInput(null, Keys, Pad, Exper));
        Exper.CurrentInput = Explore_Movement.InputType.PcController;
        // The test expects the pad texture even with null for the player, once Exper's input is
        // set to PcController.
        Assert.Same(Pad, Tracker.GuiTextureSetterOnInput(null, Keys, Pad, null));

        tk2dSprite Icon = new GameObject("Icon").AddComponent<tk2dSprite>();
        // Exper is still on PcController from above, which gives "Action Button"; switching to
        // mouse and keyboard gives "Action button Enter".
        Tracker.ActionIconChangerMethod(Exper, Icon);
        Assert.Equal("Action Button", Icon.CurrentSprite.name);
        Exper.CurrentInput = Explore_Movement.InputType.MouseAndKey;
        Tracker.ActionIconChangerMethod(Exper, Icon);
        Assert.Equal("Action button Enter", Icon.CurrentSprite.name);
    }

    [Fact]
    public void RandomRollsFallInTheirBuckets() {
        // A range of one value makes the roll known: 5 lies in the second bucket of width 3.
        Assert.Equal(1, Tracker.RandomizerMethod(2, 5, 6, -1));
        // A single bucket over a one-value range can only give 0.
        Assert.Equal(0, Tracker.RandomizerMethod(1, 0, 1, -1));
        // Buckets of width 7 end at 28, so 30 matches none and Returner comes back.
        Assert.Equal(-1, Tracker.RandomizerMethod(4, 30, 31, -1));

        // The rolls are random, so they are repeated to catch a result outside the buckets or a
        // percent check that is not fixed at 0 and 100.
        for (int i = 0; i < 50; i++)
        {
            Assert.InRange(Tracker.RandomizerMethod(100, 0, 10000, -1), 0, 99);
            Assert.False(Tracker.CheckIfPercentTrueM(0));
            Assert.True(Tracker.CheckIfPercentTrueM(100));
        }
    }

    [Fact]
    public void TextTools() {
        // Punctuation, including the inverted question mark and the brackets, is removed while
        // spaces stay.
        Assert.Equal("Que pasa amigo", Tracker.ClearSpecialCharactersFromStringM("¿Qué pasa? (amigo)!".Replace("é", "e")));
        // The ñ is folded to n.
        Assert.Equal("nino", Tracker.ClearSpecialCharactersFromStringM("niño"));
        // Entries ending in .meta are dropped, and the rest keep their order.
        Assert.Equal(new[] { "a.asset", "b.txt" }, Tracker.ClearOfMetasM(new System.Collections.Generic.List<string> { "a.asset", "a.asset.meta", "b.txt" }));
        Assert.True(Tracker.CheckStringDoesntHaveErrorControlCharsM("Hello"));
        // Trailing spaces change the result for the same text, as the next line expects.
        Assert.False(Tracker.CheckStringDoesntHaveErrorControlCharsM("Hÿllo"));
        Assert.True(Tracker.CheckStringDoesntHaveErrorControlCharsM("Hÿllo          "));
        Assert.Equal(2, Counted(() => Tracker.StringIncidencesCounterM("ab ab", "ab")));
        // With the flag true only markers followed by "1" count, here the first and the third.
        Assert.Equal(2, Counted(() => Tracker.StringIncidencesCounterM("<b>1<b>2<b>1", "<b>", "1", true)));
    }

    /// <summary>
    /// The count runs on its own thread, so a count that never ends fails instead of hanging.
    /// </summary>
    static int Counted(System.Func<int> Counter) {
        System.Threading.Tasks.Task<int> Counting = System.Threading.Tasks.Task.Run(Counter);
        // The wait is in milliseconds, and Result is read only after it succeeds.
        Assert.True(Counting.Wait(2000), "the count never returned");
        return Counting.Result;
    }

    [Fact]
    public void StringIncidencesAreCountedOnceEach() {
        // Matches do not overlap, and each is counted once.
        Assert.Equal(3, Counted(() => Tracker.StringIncidencesCounterM("abcabcabc", "abc")));
        Assert.Equal(1, Counted(() => Tracker.StringIncidencesCounterM("xxab", "ab")));
        Assert.Equal(0, Counted(() => Tracker.StringIncidencesCounterM("xyz", "ab")));

        // With the flag false only markers not followed by "1" count, here the one before "2".
        Assert.Equal(1, Counted(() => Tracker.StringIncidencesCounterM("<b>1<b>2<b>1", "<b>", "1", false)));
        // A match nearer the end than AfterCheck is long compares the text that does follow.
        Assert.Equal(1, Counted(() => Tracker.StringIncidencesCounterM("#rA#", "#", "r", false)));
        // Only the first # is followed by r.
        Assert.Equal(1, Counted(() => Tracker.StringIncidencesCounterM("x#r#", "#", "r", true)));
        // The first and third # come before r, and the middle one comes before g.
        Assert.Equal(2, Counted(() => Tracker.StringIncidencesCounterM("#rA#gB#rC.", "#", "r", true)));
    }
}
