// The shared parts.
using UnityEngine;
using Xunit;

/// <summary>
/// Tests shared scene components by building game objects, advancing simulated time and driving a
/// pointer through the Scene base helpers, then checking visible state. Most tests set public
/// fields on a newly added component before any time runs, so the values are in place when the
/// component first updates. Timed checks come in pairs: one run stops just short of a delay or
/// duration, and a second run passes it. The drag tests build their objects with MakeTool or
/// MakeCream, which link an item to hidden hint and follow-up objects.
/// </summary>
public class SharedPartsTests : Scene
{
    [Fact]
    public void AnimationSetValueHoldsTheAnimatorUntilTheDelay()
    {
        GameObject go = Go("bird");
        Animator animator = go.AddComponent<Animator>();
        AnimationSetValue setValue = go.AddComponent<AnimationSetValue>();
        setValue.speed = 2f;
        setValue.delay = 1f;
        // The 0.9 s run stays under the 1 s delay, so the speed must still be 0. The extra 0.2 s
        // brings the total to 1.1 s, past the delay, so speed 2 must now be applied.
        Run(0.9f);
        Assert.Equal(0f, animator.speed);
        Run(0.2f);
        Assert.Equal(2f, animator.speed);
    }

    [Fact]
    public void SortingLayerSetsTheOrderAndDestroysAfterItsLife()
    {
        GameObject go = Go("star");
        go.AddComponent<SpriteRenderer>();
        SortingLayer sorting = go.AddComponent<SortingLayer>();
        sorting.IsSortLayer = sorting.IsDestroy = true;
        sorting.layer = 7;
        sorting.timeLife = 1f;
        // The order must already be 7 at 0.9 s, before timeLife ends. At 1.1 s the object must be
        // gone, and Unity's overloaded equality makes a destroyed object compare equal to null.
        Run(0.9f);
        Assert.Equal(7, go.GetComponent<Renderer>().sortingOrder);
        Run(0.2f);
        Assert.True(go == null);
    }

    [Fact]
    public void ScaleKhungNghiScalesAndReshowsTheHintEachTimeItIsShown()
    {
        GameObject target = Go("target");
        GameObject hint = Hidden("hint", target);
        GameObject frame = Hidden("frame");
        frame.AddComponent<ScaleKhungNghi>().target = target;
        Run(0.1f);
        // Two rounds show that the scaling and the hint both restart on every activation, not just
        // the first. Each round resets the scale to 1 and expects about 0.6 after 0.6 s.
        for (int i = 0; i < 2; i++)
        {
            frame.transform.localScale = new Vector3(1f, 1f, 1f);
            frame.SetActive(true);
            Assert.True(On(hint));
            Run(0.6f);
            Near(0.6f, frame.transform.localScale.x);
            // Hiding the hint before deactivating the frame means the next round's On(hint) check
            // can only pass if the activation shows it again.
            hint.SetActive(false);
            frame.SetActive(false);
        }
    }

    [Fact]
    public void CheckNotTouchRemindsAfterTenSecondsWithoutAClick()
    {
        AudioClip reminder = Clip("reminder", 30f);
        Go("watch").AddComponent<CheckNotTouch>().audioClip = reminder;
        Run(6f);
        // The click at 6 s should restart the idle timer. After 9.5 s more nothing plays, and
        // after another 0.6 s (10.1 s since the click) the reminder clip should play.
        Host.Press(new Vector3(4f, 4f, 0f));
        Host.Release();
        Run(9.5f);
        Assert.False(audio.effectSource.isPlaying);
        Run(0.6f);
        Assert.True(audio.effectSource.isPlaying);
        Assert.Same(reminder, audio.effectSource.clip);
    }

    [Fact]
    public void CheckCicleAndCheckItemMoveFollowTheHint()
    {
        GameObject item = Item("item", 0f, 0f);
        item.AddComponent<CheckCicle>();
        item.AddComponent<CheckItemMove>();
        Animator glow = Go("glow", item).AddComponent<Animator>();
        Run(0.1f);
        Assert.True(item.GetComponent<CircleCollider2D>().enabled && glow.enabled);
        // Deactivating the item's first child should turn off both the circle collider and the
        // glow animator within one 0.1 s run.
        item.transform.GetChild(0).gameObject.SetActive(false);
        Run(0.1f);
        Assert.False(item.GetComponent<CircleCollider2D>().enabled || glow.enabled);
    }

    Dragable MakeTool(string targetTag, out GameObject target, out GameObject next)
    {
        GameObject tool = Item("tool", -3f, 0f);
        Dragable drag = tool.AddComponent<Dragable>();
        drag.banTayNext = Hidden("banTayNext");
        DungCuLevel1 step = tool.AddComponent<DungCuLevel1>();
        step.actionNext = next = Hidden("next");
        step.effect = effect;
        target = Target("target", 3f, 0f, targetTag);
        // The target's sprite starts hidden so the test can see a correct drop reveal it.
        target.GetComponent<SpriteRenderer>().enabled = false;
        return drag;
    }

    [Fact]
    public void DragableToolDroppedOnItsTargetFinishesTheStep()
    {
        Dragable drag = MakeTool("VatDung", out GameObject target, out GameObject next);
        Begin();
        Host.Press(drag.transform.position);
        Assert.True(On(drag.banTayNext) && !On(drag.transform.GetChild(0).gameObject));
        // Moving the pointer onto the target at (3, 0) counts as the drop, without releasing: the
        // target sprite appears, the tool sprite hides, and the cheer and sparkle start.
        Host.Move(new Vector3(3f, 0f, 0f));
        Host.Run(0.1f);
        Assert.True(target.GetComponent<SpriteRenderer>().enabled);
        Assert.False(drag.GetComponent<SpriteRenderer>().enabled);
        Assert.True(Cheered("VoTay") && Sparkled());
        Host.Run(0.5f);
        Host.Release();
        Assert.True(On(next));
        Assert.Equal(new Vector3(-3f, 0f, 0f), drag.transform.position);
        // A second drag after the step is done must leave the tool at its start, so the step
        // finishes only once.
        Drag(drag.gameObject, 0f, 3f);
        Assert.Equal(new Vector3(-3f, 0f, 0f), drag.transform.position);
    }

    [Fact]
    public void DragableToolDroppedElsewhereOrOnAnotherTagGlidesBack()
    {
        Dragable drag = MakeTool("Other", out GameObject target, out GameObject next);
        Drag(drag.gameObject, target);
        Assert.False(On(drag.banTayNext));
        // Because the tag does not match, the tool glides back. At 0.25 s it should be partway
        // between -3 and 3, and by 0.55 s it should be back at (-3, 0).
        Run(0.25f);
        Assert.InRange(drag.transform.position.x, -2.9f, 2.9f);
        Run(0.3f);
        Assert.Equal(new Vector3(-3f, 0f, 0f), drag.transform.position);
        Assert.True(On(drag.transform.GetChild(0).gameObject));
        Assert.False(target.GetComponent<SpriteRenderer>().enabled || On(next));
    }

    Dragable1 MakeCream()
    {
        Dragable1 drag = Item("cream", -3f, 0f).AddComponent<Dragable1>();
        drag.gameObjectMove = Item("move", -3f, 0f, active: false);
        drag.banTayNext = Hidden("banTayNext");
        return drag;
    }

    [Fact]
    public void Dragable1MovesACopyAndBringsItBack()
    {
        Dragable1 drag = MakeCream();
        // While the pointer is held, only the copy follows it to (2, 1). The original stays at
        // (-3, 0) with its sprite hidden.
        Hold(drag.gameObject, 2f, 1f);
        Assert.False(drag.GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(new Vector3(2f, 1f, 0f), drag.gameObjectMove.transform.position);
        Assert.Equal(new Vector3(-3f, 0f, 0f), drag.transform.position);
        Host.Release();
        Run(0.6f);
        Assert.False(On(drag.gameObjectMove));
        Assert.Equal(new Vector3(-3f, 0f, 0f), drag.gameObjectMove.transform.position);
        Assert.True(drag.GetComponent<SpriteRenderer>().enabled && On(drag.transform.GetChild(0).gameObject));
    }

    [Fact]
    public void Dragable1EndsForGoodOnceAStepClearsCheck2()
    {
        Dragable1 drag = MakeCream();
        Hold(drag.gameObject, 2f, 1f);
        // Clearing check2 during the hold should end the component when the pointer is released,
        // so a later drag shows no copy.
        drag.check2 = false;
        Run(0.6f);
        Host.Release();
        Assert.False(On(drag.gameObjectMove) || drag.enabled);
        Assert.Equal(new Vector3(-3f, 0f, 0f), drag.gameObjectMove.transform.position);
        Drag(drag.gameObject, 2f, 1f);
        Assert.False(On(drag.gameObjectMove));
    }

    [Fact]
    public void Dragable1MoveBackReturnsAndHidesTheCopy()
    {
        Dragable1 drag = MakeCream();
        Drag(drag.gameObject, 2f, 1f);
        Run(0.6f);
        // The copy is reactivated and moved away by hand, so the test checks MoveBack by itself:
        // after 0.6 s the copy is back at the start and hidden.
        drag.gameObjectMove.SetActive(true);
        drag.gameObjectMove.transform.position = new Vector3(2f, 1f, 0f);
        drag.MoveBack();
        Run(0.6f);
        Assert.False(On(drag.gameObjectMove) || On(drag.banTayNext));
        Assert.Equal(new Vector3(-3f, 0f, 0f), drag.gameObjectMove.transform.position);
    }

    [Fact]
    public void Dragable2FollowsThePointerAndGlidesBackWithItsHint()
    {
        GameObject item = Item("item", -3f, 0f);
        Dragable2 drag = item.AddComponent<Dragable2>();
        // Unlike Dragable1, the item itself follows the pointer, and its first child is hidden
        // until the item has glided back.
        Hold(item, 1f, 2f);
        Assert.Equal(new Vector3(1f, 2f, 0f), item.transform.position);
        Assert.False(On(item.transform.GetChild(0).gameObject));
        Host.Release();
        Run(0.6f);
        Assert.Equal(new Vector3(-3f, 0f, 0f), item.transform.position);
        Assert.True(On(item.transform.GetChild(0).gameObject));
    }
}
