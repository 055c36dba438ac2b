// Cleaning, garden and play.
using UnityEngine;
using Xunit;

/// <summary>
/// Same pattern as the bath tests: each test wires one tool, drives drags, clicks and Run, and
/// checks states at the edges of each delay.
/// </summary>
public class CleaningTests : Scene
{
    [Fact]
    public void RagClearsSixStainsOneEntryAtATime()
    {
        ReLau rag = Tool<ReLau>();
        (rag.listBanTayNext, rag.actionNext, rag.effect) = (Hands(6), Hidden("next"), effect);
        // Six stains at (3, 0), except the last at (3, 3); the first starts at alpha 0.02 and the
        // rest at 0.01.
        for (int i = 0; i < 6; i++) SetAlpha(Target("stain", 3f, i == 5 ? 3f : 0f, "VetBan"), i == 0 ? 0.02f : 0.01f);
        Drag(rag.gameObject, 3f, 0f);
        Run(0.6f);
        // Each drag over (3, 0) advances the hint list by one (index 3, then 4) and leaves check2
        // set, so the rag stays draggable.
        Assert.True(On(rag.listBanTayNext[3]) && rag.GetComponent<Dragable2>().check2);
        Drag(rag.gameObject, 3f, 0f);
        Run(0.6f);
        Assert.True(On(rag.listBanTayNext[4]) && rag.GetComponent<Dragable2>().check2);
        Drag(rag.gameObject, 3f, 3f);
        Run(1f);
        // Only the drag to (3, 3) finishes the job: within one second the rag is at (-3.65, -4.14)
        // and the next hint is on.
        Assert.Equal(new Vector3(-3.65f, -4.14f, 0f), At(rag));
        Assert.True(On(rag.actionNext));
    }

    [Fact]
    public void BinOpensTakesSixItemsThenLeaves()
    {
        GameObject bin = Target("bin", 3f, 0f, "Untagged");
        ThungRac thung = bin.AddComponent<ThungRac>();
        // Target gives the bin a hint at child 0, so the lid added here is child 1.
        GameObject lid = Go("lid", bin), hint = bin.transform.GetChild(0).gameObject;
        (thung.banTayChiRac, thung.actionNext, thung.effect) = (Hands(6), Hidden("next"), effect);
        Click(bin);
        Run(1.5f);
        // A click opens the lid to 270 degrees within 1.5 s and swaps the bin's hint for the first
        // hand.
        Near(270f, lid.transform.eulerAngles.z);
        Assert.True(On(thung.banTayChiRac[0]) && !On(hint));
        Fill(bin, "Rac", 1, 1.5f);
        // One trash item advances the hints by exactly one: the second hand on, the third still
        // off.
        Assert.True(On(thung.banTayChiRac[1]) && !On(thung.banTayChiRac[2]));
        Fill(bin, "Rac", 5, 1.5f);
        // Five more items bring up the sixth hand and show the bin's own hint again.
        Assert.True(On(thung.banTayChiRac[5]) && On(hint));
        Click(bin);
        Run(2.5f);
        // The second click closes the lid to zero and moves the bin to x = 6 within 2.5 s.
        Assert.True(lid.transform.eulerAngles.z < 0.01f && At(bin.transform).x == 6f && On(thung.actionNext));
    }

    [Fact]
    public void NetCollectsFiveMossThenLeaves()
    {
        GameObject net = Item("net", -3f, 0f);
        net.AddComponent<Dragable2>();
        GameObject bag = Go("bag", net, x: -2.4f);
        // The bag is a trigger child of the net, offset 2.4 units left, and carries the Vot
        // component.
        bag.AddComponent<CircleCollider2D>().isTrigger = true;
        Vot vot = bag.AddComponent<Vot>();
        GameObject[] moss = Hands(5, bag);
        (vot.vot, vot.actionNext, vot.banTayChiHo, vot.effect) = (net, Hidden("next"), Go("hand"), effect);
        for (int i = 0; i < 5; i++) Target("moss", 3f, 0f, "Reu");
        Drag(net, 2.4f, 0f);
        // One drag removes every moss object, shows the fifth hint under the bag, hides
        // banTayChiHo and clears check2.
        Assert.True(GameObject.Find("moss") == null && On(moss[4]) && !On(vot.banTayChiHo) && !net.GetComponent<Dragable2>().check2);
        Run(1f);
        // Within one second the net has moved to (-6, -1.99).
        Assert.Equal(new Vector3(-6f, -1.99f, 0f), At(net.transform));
        Assert.True(On(vot.actionNext));
    }

    [Fact]
    public void TapFillsTheWater()
    {
        VoiNuoc tap = Item("tap", 0f, 2f).AddComponent<VoiNuoc>();
        tap.gameObject.AddComponent<Animator>().enabled = false;
        (tap.matNuoc, tap.actionNext, tap.audioClip) = (Go("water"), Hidden("next"), Clip("flow"));
        Click(tap.gameObject);
        // Clicking the tap starts its Animator and plays the flow clip on a looping effect source.
        Assert.True(tap.GetComponent<Animator>().enabled && audio.effectSource.loop && audio.effectSource.isPlaying);
        Run(4f);
        Near(1.15f, tap.matNuoc.transform.localScale.y);
        // At 4 s the water's y scale is near 1.15 and the animator and sound have stopped; next
        // follows half a second later.
        Assert.False(tap.GetComponent<Animator>().enabled || audio.effectSource.isPlaying || On(tap.actionNext));
        Run(0.5f);
        Assert.True(On(tap.actionNext));
    }

    [Fact]
    public void ItemStaysInItsSlot()
    {
        O item = Tool<O>();
        (item.actionNext, item.effect) = (Hidden("next"), effect);
        GameObject slot = Target("slot", 3f, 0f, "O");
        // The slot's renderer starts off so the test can see the drop turn it on and hide the
        // slot's child 0.
        slot.GetComponent<SpriteRenderer>().enabled = false;
        Drag(item.gameObject, slot);
        Run(0.5f);
        Assert.True(slot.GetComponent<SpriteRenderer>().enabled && !On(slot.transform.GetChild(0).gameObject) && !item.GetComponent<SpriteRenderer>().enabled);
        // After half a second the next hint is on and the item sits exactly at the slot's
        // position.
        Assert.True(On(item.actionNext) && At(item) == At(slot.transform));
    }

    [Fact]
    public void FloatTakesTheTarget()
    {
        GameObject buoy = Target("buoy", 3f, 0f, "Untagged");
        Phao phao = buoy.AddComponent<Phao>();
        // The ring is the buoy's child 1, after the hint Target gives it at child 0.
        GameObject ring = Hidden("ring", buoy);
        (phao.actionNext, phao.effect) = (Hidden("next"), effect);
        Fill(buoy, "Target", 1, 0f);
        // One item tagged Target with no wait shows the ring, hides the hint and leaves no inner
        // object.
        Assert.True(On(ring) && !On(buoy.transform.GetChild(0).gameObject) && GameObject.Find("inner") == null);
        Run(0.5f);
        Assert.True(On(phao.actionNext));
    }

    ItemPhao MakeToy(ItemPhao.Type type, out GameObject pool)
    {
        ItemPhao toy = Tool<ItemPhao>();
        (toy.type, toy.actionNext, toy.effect, toy.bar, toy.finishJob) = (type, Hidden("next"), effect, Go("bar", Go("frame")), Hidden("finish"));
        pool = Target("pool", 3f, 0f, "ItemPhao");
        // The full object becomes the pool's child 1, after its hint at child 0.
        Hidden("full", pool);
        return toy;
    }

    [Fact]
    public void ToyOfTheFirstKindHandsOn()
    {
        ItemPhao toy = MakeToy(ItemPhao.Type.type1, out GameObject pool);
        Drag(toy.gameObject, pool);
        // Dropping a first-kind toy shows the full object and hides the pool's hint.
        Assert.True(On(pool.transform.GetChild(1).gameObject) && !On(pool.transform.GetChild(0).gameObject));
        Run(0.5f);
        // After half a second only actionNext is on; finishJob stays off.
        Assert.True(On(toy.actionNext) && !On(toy.finishJob));
    }

    [Fact]
    public void ToyOfTheSecondKindFinishesTheJob()
    {
        ItemPhao toy = MakeToy(ItemPhao.Type.type2, out GameObject pool);
        Drag(toy.gameObject, pool);
        Run(1.5f);
        // A second-kind toy instead shows finishJob within 1.5 s, hides the frame that holds the
        // bar and never shows actionNext.
        Assert.True(On(toy.finishJob) && !On(toy.bar.transform.parent.gameObject) && !On(toy.actionNext));
    }

    [Fact]
    public void ItemGivenToTheCharacterAfterItsTime()
    {
        Item_10 ball = Tool<Item_10>();
        (ball.actionNext, ball.time, ball.quaBong, ball.bar, ball.effect) = (Hidden("next"), 1f, Go("ball"), Go("bar"), effect);
        GameObject nv = Target("nv", 3f, 0f, "Nv1");
        Hidden("happy", nv);
        Drag(ball.gameObject, nv);
        // On the drop the character's happy child is shown and the ball's renderer is turned off.
        Assert.True(On(nv.transform.GetChild(1).gameObject) && !ball.GetComponent<SpriteRenderer>().enabled);
        Run(0.9f);
        Assert.True(!On(ball.actionNext) && On(ball.bar));
        Run(0.1f);
        // When time is up the ball object and the bar are hidden together with showing next.
        Assert.True(On(ball.actionNext) && !On(ball.quaBong) && !On(ball.bar));
    }

    [Fact]
    public void CharacterSitsOnTheChair()
    {
        Nv_10 nv = Tool<Nv_10>();
        GameObject standing = Go("standing", nv.gameObject);
        (nv.actionNext, nv.effect) = (Hidden("next"), effect);
        GameObject chair = Target("chair", 3f, 0f, "Ghe");
        Hidden("seated", chair);
        Drag(nv.gameObject, chair);
        // Seating happens with no Run: the seated child shows, the standing child hides and next
        // appears at once.
        Assert.True(On(chair.transform.GetChild(1).gameObject) && !On(standing) && On(nv.actionNext));
    }

    [Fact]
    public void CharacterClimbsOnTheBoard()
    {
        NvTrenBo nv = Tool<NvTrenBo>();
        (nv.actionNext, nv.effect) = (Hidden("next"), effect);
        GameObject board = Target("board", 3f, 0f, "NvTrenBo");
        Hidden("onBoard", board);
        Drag(nv.gameObject, board);
        // After the drop the board shows its onBoard child and the NvTrenBo component compares
        // equal to null, as destroyed objects do in Unity.
        Assert.True(On(board.transform.GetChild(1).gameObject) && On(nv.actionNext) && nv == null);
    }

    [Fact]
    public void ItemSpinsIntoTheCart()
    {
        VatDung item = Tool<VatDung>();
        (item.khungNghi, item.actionNext, item.effect, item.actionNext1) = (Go("frame"), Hidden("next"), effect, Go("previous"));
        Drag(item.gameObject, Target("cart", 3f, 0f, "GioHang"));
        Run(1f);
        // Within one second the item reaches the cart's x = 3 with a sparkle.
        Assert.True(Sparkled() && At(item).x == 3f);
        Run(0.5f);
        // By 1.5 s it has shrunk below 0.01 and the frame is hidden, but next is still off.
        Assert.True(item.transform.localScale.x < 0.01f && !On(item.khungNghi) && !On(item.actionNext));
        Run(0.5f);
        // At 2 s next is on and actionNext1 is off.
        Assert.True(!On(item.actionNext1) && On(item.actionNext));
    }

    [Fact]
    public void GiftBoxOpens()
    {
        GameObject frame = Go("frame");
        HopNo box = Item("box", 0f, 2f).AddComponent<HopNo>();
        (box.no, box.bar, box.effect, box.actionNext) = (Hidden("bow"), Go("bar", frame), effect, Hidden("next"));
        Click(box.gameObject);
        // The click shows the bow at once, before any time passes.
        Assert.True(On(box.no));
        Run(0.5f);
        // Half a second later there is a sparkle, the frame holding the bar is hidden and the
        // bar's x scale is 0.
        Assert.True(Sparkled() && !On(frame) && box.bar.transform.localScale.x == 0f);
        Run(4.9f);
        // Next stays off at 5.4 s and is on at 5.5 s, five seconds after the sparkle.
        Assert.False(On(box.actionNext));
        Run(0.1f);
        Assert.True(On(box.actionNext));
    }
}
