// The laundry.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds its objects with Scene's helpers, which keep root objects inactive until the
/// first Run, Click or Drag. That lets a test assign a component's fields before the component
/// wakes.
/// </summary>
public class LaundryTests : Scene
{
    [Fact]
    public void WhiteBasketTakesFiveItemsThenLeaves()
    {
        // Item makes the hint child 0 of the basket, so the slots created next become children 1
        // to 5.
        GameObject basket = Target("basket", 3f, 0f, "Untagged");
        GroupAoTrang group = basket.AddComponent<GroupAoTrang>();
        GameObject[] slots = Hands(5, basket);
        (group.listBanTayNext, group.gioTrang, group.banTayChiNapMayGiat, group.effect) = (Hands(5), Go("gio"), Hidden("toMachine"), effect);
        // Each drop waits the default 0.6 s, so the basket handles the four items one at a time.
        Fill(basket, "GroupAoTrang", 4);
        // After four items, slot index 3 shows, the fifth next hand shows, and the hint (child 0)
        // is hidden.
        Assert.True(On(slots[3]) && On(group.listBanTayNext[4]) && !On(basket.transform.GetChild(0).gameObject));
        // The fifth item gets a 1 s wait, which leaves time for the basket to finish leaving
        // before the checks.
        Fill(basket, "GroupAoTrang", 1, 1f);
        // The Rigidbody2D is destroyed after the fifth item, so the basket stops taking drops.
        Assert.True(On(slots[4]) && On(group.banTayChiNapMayGiat) && basket.GetComponent<Rigidbody2D>() == null);
        Assert.Equal(new Vector3(-6f, -1.99f, 0f), At(group.gioTrang.transform));
        // A sixth drop after the basket has left must not bring the hint back.
        Fill(basket, "GroupAoTrang", 1);
        Assert.False(On(basket.transform.GetChild(0).gameObject));
    }

    /// <summary>
    /// The door's child 0 is the hint and child 1 is the pivot whose rotation the tests read. The
    /// loading flag goes into check, and each hand starts hidden so that the tests can see it
    /// appear.
    /// </summary>
    NapMayGiat MakeDoor(bool loading)
    {
        NapMayGiat door = Target("door", 0f, 2f, "Untagged").AddComponent<NapMayGiat>();
        Go("pivot", door.gameObject);
        (door.check, door.banTayChiGio, door.banTayChiAoTrang, door.banTayChiAoMau, door.gioDungChung, door.panel1) = (loading, Hidden("gio"), Hidden("white"), Hidden("colour"), Go("basket", x: 2f, y: -1f), Hidden("panel1"));
        return door;
    }

    [Fact]
    public void MachineDoorOpensAndPointsToEachLoadInTurn()
    {
        // With check true, three clicks are expected to show the basket hand first and then the
        // white and colour hands.
        NapMayGiat door = MakeDoor(true);
        Click(door.gameObject);
        // At 2.4 s the basket hand is still hidden; by 2.5 s the pivot has reached 180 degrees and
        // the hand shows.
        Run(2.4f);
        Assert.False(On(door.banTayChiGio));
        Run(0.1f);
        Near(180f, door.transform.GetChild(1).eulerAngles.z);
        Assert.True(On(door.banTayChiGio) && !On(door.banTayChiAoTrang));
        Click(door.gameObject);
        Run(2.5f);
        Click(door.gameObject);
        Run(2.5f);
        Assert.True(On(door.banTayChiAoTrang) && On(door.banTayChiAoMau));
    }

    [Fact]
    public void MachineDoorClosesTwiceThenSendsTheBasketOut()
    {
        // With check false, the first two clicks only close and reopen the door, and the third
        // click sends the shared basket away.
        NapMayGiat door = MakeDoor(false);
        for (int i = 0; i < 2; i++)
        {
            // The hand is hidden again before each click, so the check afterwards proves that this
            // click brought it back.
            door.banTayChiGio.SetActive(false);
            Click(door.gameObject);
            Run(2.5f);
            Assert.True(On(door.banTayChiGio) && !On(door.panel1));
        }
        Click(door.gameObject);
        // By 3 s after the third click the basket has moved from (2, -1) to (6, -1) and panel1
        // shows.
        Run(3f);
        Assert.Equal(new Vector3(6f, -1f, 0f), At(door.gioDungChung.transform));
        Assert.True(On(door.panel1));
    }

    [Fact]
    public void DrawerClicksAlternateOpenAndClosed()
    {
        NapNuocXa drawer = Item("drawer", 0f, 2f).AddComponent<NapNuocXa>();
        (drawer.actionNext, drawer.banTayStart, drawer.actionNext1) = (Hidden("next"), Hidden("start"), Hidden("next1"));
        SpriteRenderer sprite = drawer.GetComponent<SpriteRenderer>();
        // The sprite starts disabled so that the first click's effect, turning it on, can be seen.
        sprite.enabled = false;
        Click(drawer.gameObject);
        Run(0.5f);
        Assert.True(sprite.enabled && On(drawer.actionNext) && !On(drawer.banTayStart));
        Click(drawer.gameObject);
        Run(0.5f);
        // The second click turns the sprite off and shows banTayStart, and actionNext1 stays
        // hidden until the third click.
        Assert.True(!sprite.enabled && On(drawer.banTayStart) && !On(drawer.actionNext1));
        Click(drawer.gameObject);
        Run(0.5f);
        Assert.True(sprite.enabled && On(drawer.actionNext1));
    }

    [Fact]
    public void SoftenerBottlePoursIntoTheDrawer()
    {
        // Tool builds the bottle at (-3, 0) with the hint as child 0, so the stream made next is
        // child 1.
        NuocXa bottle = Tool<NuocXa>();
        GameObject stream = Hidden("stream", bottle.gameObject);
        (bottle.actionNext, bottle.pX, bottle.pY, bottle.audioClip) = (Hidden("next"), 4f, -2f, Clip("pour"));
        // The drawer target carries the "NapNuocXa" tag, which the bottle is dropped onto.
        Drag(bottle.gameObject, Target("drawer", 3f, 0f, "NapNuocXa"));
        Run(2.1f);
        // At 2.1 s the bottle is tilted 90 degrees over the drawer, and the stream and a looping
        // clip are playing.
        Assert.Equal(new Vector3(-0.1f, 1.09f, 0f), At(bottle));
        Near(90f, bottle.transform.eulerAngles.z);
        Assert.True(On(stream) && audio.effectSource.loop && audio.effectSource.isPlaying);
        // By 6.1 s after the drop, the pour has ended and both the stream and the sound are off.
        Run(4f);
        Assert.False(On(stream) || audio.effectSource.isPlaying);
        Run(1.9f);
        // By 8 s the bottle is back at its home point (pX, pY) = (4, -2), and actionNext shows.
        Assert.Equal(new Vector3(4f, -2f, 0f), At(bottle));
        Assert.True(On(bottle.actionNext));
    }

    [Fact]
    public void StartButtonFillsSpinsAndDrains()
    {
        StartMayGiat start = Item("start", 0f, 2f).AddComponent<StartMayGiat>();
        (start.groupAo, start.actionNext, start.nuoc, start.audioClip) = (Go("clothes"), Hidden("next"), Go("water"), Clip("click"));
        Animator water = start.nuoc.AddComponent<Animator>();
        // Two clicks 0.5 s apart are needed; after the second one the water's XaNuoc flag is set.
        Click(start.gameObject);
        Run(0.5f);
        Click(start.gameObject);
        Assert.True(water.GetBool("XaNuoc") && audio.effectSource.clip != start.audioClip);
        Run(4.5f);
        // At 4.5 s the clothes must be turned at least 1 degree away from 0, which shows that they
        // are spinning.
        Assert.InRange(start.groupAo.transform.eulerAngles.z, 1f, 359f);
        Run(3.9f);
        // RutNuoc is still false 8.4 s after the second click and true by 8.5 s, so draining
        // starts in that window.
        Assert.False(water.GetBool("RutNuoc"));
        Run(0.1f);
        Assert.True(water.GetBool("RutNuoc") && !On(start.actionNext));
        // actionNext shows only about 3 s after draining starts.
        Run(3f);
        Assert.True(On(start.actionNext));
    }

    [Fact]
    public void SharedBasketFillsInTwoRounds()
    {
        // The basket takes ten items in two rounds of five and shows a separate next step at the
        // end of each round.
        GameObject basket = Target("basket", 3f, 0f, "Untagged");
        GioDungChung gio = basket.AddComponent<GioDungChung>();
        Hands(10, basket);
        (gio.listBanTayNext, gio.actionNext, gio.actionNext1, gio.effect) = (Hands(10), Hidden("next"), Hidden("next1"), effect);
        Fill(basket, "AoTrang", 4);
        Assert.True(On(gio.listBanTayNext[4]) && !On(gio.actionNext));
        Fill(basket, "AoTrang", 1);
        // At the end of the first round actionNext shows, but the sixth hand stays hidden.
        Assert.True(On(gio.actionNext) && !On(gio.listBanTayNext[5]));
        Fill(basket, "AoTrang", 4);
        Assert.True(On(gio.listBanTayNext[9]) && !On(gio.actionNext1));
        Fill(basket, "AoTrang", 1);
        Assert.True(On(gio.actionNext1));
    }

    [Fact]
    public void SecondBasketTakesSixItemsThenLeaves()
    {
        GameObject basket = Target("basket", 3f, 0f, "Untagged");
        GioDungChung_PN2 gio = basket.AddComponent<GioDungChung_PN2>();
        Hands(6, basket);
        (gio.listBanTayNext, gio.actionNext, gio.gio, gio.effect) = (Hands(6), Hidden("next"), Go("gio", y: -1f), effect);
        Fill(basket, "AoTrang", 5);
        // GameObject.Find only finds active objects, so this checks that no dropped item's "inner"
        // child is left active.
        Assert.True(On(gio.listBanTayNext[5]) && !On(gio.actionNext) && GameObject.Find("inner") == null);
        // The sixth item gets 1.5 s, by which time gio has moved from (0, -1) to (6, 0).
        Fill(basket, "AoTrang", 1, 1.5f);
        Assert.Equal(new Vector3(6f, 0f, 0f), At(gio.gio.transform));
        Assert.True(On(gio.actionNext));
    }

    [Fact]
    public void FoldedBasketTakesSixItemsThenShowsThePanel()
    {
        GameObject basket = Target("basket", 3f, 0f, "Untagged");
        GioGapRoi gio = basket.AddComponent<GioGapRoi>();
        Hands(6, basket);
        (gio.banTayNext, gio.panel1, gio.bar, gio.effect) = (Hands(6), Hidden("panel1"), Go("bar"), effect);
        // Only items tagged "AoGap" are dropped, and the sixth one ends the round.
        Fill(basket, "AoGap", 5);
        Assert.True(On(gio.banTayNext[5]) && !On(gio.panel1));
        Fill(basket, "AoGap", 1);
        // A destroyed Unity object compares equal to null, so this checks that bar was destroyed
        // when the panel appeared.
        Assert.True(On(gio.panel1) && gio.bar == null);
    }

    [Fact]
    public void TowelBasketTakesTwoTowelsThenLeaves()
    {
        GameObject basket = Target("basket", 3f, 0f, "Untagged");
        GioQuanAo_2 gio = basket.AddComponent<GioQuanAo_2>();
        Hands(2, basket);
        (gio.listBanTayNext, gio.actionNext, gio.effect) = (Hands(2), Hidden("next"), effect);
        // The basket rejects an "AoGap" item: the second hand stays hidden until a "Khan" item
        // arrives.
        Fill(basket, "AoGap", 1);
        Assert.False(On(gio.listBanTayNext[1]));
        Fill(basket, "Khan", 1);
        Assert.True(On(gio.listBanTayNext[1]));
        // The second towel gets a 1.5 s wait, by which time the basket has moved from (3, 0) to
        // (-5.98, -1.99).
        Fill(basket, "Khan", 1, 1.5f);
        Assert.Equal(new Vector3(-5.98f, -1.99f, 0f), At(basket.transform));
        Assert.True(On(gio.actionNext));
    }

    [Fact]
    public void ShelfTakesSixFoldedItemsThenFinishes()
    {
        GameObject shelf = Target("shelf", 3f, 0f, "Untagged");
        KhanGapTrenBa ba = shelf.AddComponent<KhanGapTrenBa>();
        GameObject[] slots = Hands(6, shelf);
        (ba.banTayNext, ba.finishJob, ba.effect) = (Hands(6), Hidden("finish"), effect);
        // Slot index i shows after item i+1, and finishJob waits for the sixth item.
        Fill(shelf, "AoGap", 5);
        Assert.True(On(slots[4]) && On(ba.banTayNext[5]) && !On(ba.finishJob));
        Fill(shelf, "AoGap", 1);
        Assert.True(On(slots[5]) && On(ba.finishJob));
    }

    [Fact]
    public void TowelRackShowsEachTowelAndTheNextHand()
    {
        GameObject rack = Target("rack", 3f, 0f, "Untagged");
        CheckKhanTam check = rack.AddComponent<CheckKhanTam>();
        GameObject[] slots = Hands(2, rack);
        (check.banTayNext, check.effect) = (Hands(2), effect);
        // Each towel shows the slot and the next hand of the same index, and leaves the later slot
        // hidden.
        Fill(rack, "AoTrang", 1);
        Assert.True(On(slots[0]) && On(check.banTayNext[0]) && !On(slots[1]));
        Fill(rack, "AoTrang", 1);
        Assert.True(On(slots[1]) && On(check.banTayNext[1]));
    }

    /// <summary>
    /// The hook is a target tagged "Khan" at (3, 0); its child 0 is the hint and the hidden "hung"
    /// child is child 1.
    /// </summary>
    KhanTam MakeTowel(bool check, out GameObject hook)
    {
        KhanTam towel = Tool<KhanTam>();
        (towel.check, towel.actionNext, towel.actionNext1, towel.effect) = (check, Hidden("next"), Hidden("next1"), effect);
        hook = Target("hook", 3f, 0f, "Khan");
        Hidden("hung", hook);
        return towel;
    }

    [Fact]
    public void TowelHungOnItsHook()
    {
        KhanTam towel = MakeTowel(false, out GameObject hook);
        Drag(towel.gameObject, hook);
        Run(0.5f);
        // Half a second after the drop, the hung towel (child 1) shows in place of the hint, and
        // the towel's own sprite is turned off.
        Assert.True(On(hook.transform.GetChild(1).gameObject) && !On(hook.transform.GetChild(0).gameObject));
        Assert.True(On(towel.actionNext) && !towel.GetComponent<SpriteRenderer>().enabled);
        Run(4.5f);
        // With check false, actionNext1 is still hidden 5 s after the drop.
        Assert.True(On(towel.actionNext) && !On(towel.actionNext1));
    }

    [Fact]
    public void TowelWithCheckHandsOverAfterFourSeconds()
    {
        KhanTam towel = MakeTowel(true, out GameObject hook);
        Drag(towel.gameObject, hook);
        // With check true, the handover from actionNext to actionNext1 happens between 4.4 s and
        // 4.6 s after the drop.
        Run(4.4f);
        Assert.True(On(towel.actionNext));
        Run(0.2f);
        Assert.True(On(towel.actionNext1) && !On(towel.actionNext));
    }
}
