// Dress-up, make-up, cards and letters.
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Every test here follows the same pattern: it builds scene objects with the Scene helpers, puts
/// them into the component's public fields, and then drives the component with clicks, drags and
/// Run time. Each assertion checks which objects are on or where they have moved. Splitting a Run
/// into two parts, such as 0.5 and then 0.1, pins a change between those two times.
/// </summary>
public class DressUpTests : Scene
{
    [Fact]
    public void UIPanelsOpenTheirSideBar()
    {
        // Six panels go into listUI, and both side bars start hidden. The clicks below show which
        // bar each panel index brings up.
        ManagerUIClick ui = Go("ui").AddComponent<ManagerUIClick>();
        (ui.listUI, ui.barTrai, ui.barPhai) = (Hands(6), Hidden("left"), Hidden("right"));
        Run(0.1f);
        // Index 1 should show panel 1 and the left bar only.
        ui.OnClickUI(1);
        Assert.True(On(ui.listUI[1]) && On(ui.barTrai) && !On(ui.barPhai));
        // Index 5 should close panel 1 and swap the bars, so the left bar goes off and the right
        // bar comes on.
        ui.OnClickUI(5);
        Assert.True(On(ui.listUI[5]) && !On(ui.listUI[1]) && !On(ui.barTrai) && On(ui.barPhai));
        // Index 9 is past the end of the six panels. The expected result is that every panel is
        // off, while the right bar keeps the state it had after index 5.
        ui.OnClickUI(9);
        Assert.True(Array.TrueForAll(ui.listUI, p => !On(p)) && On(ui.barPhai));
    }

    [Fact]
    public void EachMakeUpPickShowsOneItemAndClosesItsBar()
    {
        // There are eight item lists of two entries each. The table below needs every list to have
        // an index 1.
        ManagerItemClick m = Go("items").AddComponent<ManagerItemClick>();
        (m.listMauMat, m.listLongMay, m.listLongMi, m.listHoaTai, m.listPhanMa, m.listSonMoi, m.listPhanMat, m.listHoaTiet) = (Hands(2), Hands(2), Hands(2), Hands(2), Hands(2), Hands(2), Hands(2), Hands(2));
        (m.effect, m.barTrai, m.barPhai) = (effect, Go("left"), Go("right"));
        Run(0.1f);
        // Each entry pairs a click method with its list and the bar it should close. The first
        // four picks close the left bar and the last four close the right bar.
        var picks = new (Action<int>, GameObject[], GameObject)[] { (m.ClickMauMat, m.listMauMat, m.barTrai), (m.ClickLongMay, m.listLongMay, m.barTrai),
            (m.ClickLongMi, m.listLongMi, m.barTrai), (m.ClickHoaTai, m.listHoaTai, m.barTrai), (m.ClickPhanMa, m.listPhanMa, m.barPhai),
            (m.ClickSonMoi, m.listSonMoi, m.barPhai), (m.ClickPhanMat, m.listPhanMat, m.barPhai), (m.ClickHoaTiet, m.listHoaTiet, m.barPhai) };
        foreach (var (click, list, bar) in picks)
        {
            // The bar and item 0 are switched on before each click. This makes the assertion prove
            // that the click turned them off, rather than that they were already off.
            bar.SetActive(true);
            list[0].SetActive(true);
            click(1);
            Assert.True(On(list[1]) && !On(list[0]) && !On(bar));
        }
        // Sparkled is checked once, after all eight picks.
        Assert.True(Sparkled());
    }

    /// <summary>
    /// Builds a wardrobe at x -3 and a body at x 3. The wardrobe's prefab is a clothes item tagged
    /// QuanAo placed far off at (9, 9). The body has three hidden dress stages, a plain outfit that
    /// starts on, and three hidden pop-ups.
    /// </summary>
    CreatObjectMove MakeWardrobe(out Than body)
    {
        CreatObjectMove wardrobe = Item("wardrobe", -3f, 0f).AddComponent<CreatObjectMove>();
        (wardrobe.objectPrefab, wardrobe.banTayNext) = (Item("clothes", 9f, 9f, "QuanAo"), Hands(2));
        body = Target("body", 3f, 0f, "Untagged").AddComponent<Than>();
        (body.aoKhongMac1, body.aoKhongMac2, body.aoMac, body.aoMacDinh, body.effect) = (Hidden("top1"), Hidden("top2"), Hidden("dress"), Go("plain"), effect);
        (body.popUp1, body.popUp2, body.popUp3) = (Hidden("pop1"), Hidden("pop2"), Hidden("pop3"));
        return wardrobe;
    }

    [Fact]
    public void ClothesCopyReleasedAwayIsPutBack()
    {
        CreatObjectMove wardrobe = MakeWardrobe(out Than body);
        Begin();
        // Pressing on the wardrobe should spawn a "clothes(Clone)" and show the first hint hand.
        Host.Press(At(wardrobe));
        Assert.True(On(wardrobe.banTayNext[0]) && GameObject.Find("clothes(Clone)") != null);
        // (0, 3) is away from the body at (3, 0), so the release misses the drop target.
        Host.Move(new Vector3(0f, 3f, 0f));
        Host.Release();
        Run(0.1f);
        // After a missed drop the copy is gone, the hint is off, and the wardrobe's child 0 is
        // back on.
        Assert.True(GameObject.Find("clothes(Clone)") == null && !On(wardrobe.banTayNext[0]) && On(wardrobe.transform.GetChild(0).gameObject));
    }

    [Fact]
    public void ThreeCopiesDressTheBodyInStages()
    {
        CreatObjectMove wardrobe = MakeWardrobe(out Than body);
        GameObject[] stages = { body.aoKhongMac1, body.aoKhongMac2, body.aoMac }, pops = { body.popUp1, body.popUp2, body.popUp3 };
        for (int i = 0; i < 3; i++)
        {
            // Child 0 is switched back on before each drag, so every round starts from the same
            // wardrobe state.
            wardrobe.transform.GetChild(0).gameObject.SetActive(true);
            Run(0.1f);
            Drag(wardrobe.gameObject, body.gameObject);
            // Each drop should show stage i, hide the stage before it, and use up the clone.
            Assert.True(On(stages[i]) && (i == 0 || !On(stages[i - 1])) && GameObject.Find("clothes(Clone)") == null);
            // The matching pop-up follows about half a second after the stage.
            Run(0.5f);
            Assert.True(On(pops[i]));
        }
        // dem is static, so its value is shared by every CreatObjectMove and is not reset between
        // tests that run in the same process.
        Assert.True(!On(body.aoMacDinh) && CreatObjectMove.dem == 1);
    }

    [Fact]
    public void ShoeGoesOnTheFoot()
    {
        GameObject foot = Target("foot", 3f, 0f, "Untagged");
        Chan chan = foot.AddComponent<Chan>();
        (chan.giay, chan.giayOChan, chan.actionNext, chan.effect) = (Hidden("worn"), Go("loose"), Hidden("next"), effect);
        // The shoe is found by its "Giay" tag, and the foot itself stays untagged.
        GameObject shoe = Tool<Dragable2>(tag: "Giay").gameObject;
        Drag(shoe, foot);
        // The drop swaps the loose shoe for the worn one and hides the dragged shoe's sprite
        // instead of destroying it.
        Assert.True(On(chan.giay) && !On(chan.giayOChan) && !shoe.GetComponent<SpriteRenderer>().enabled && Sparkled());
        Run(0.5f);
        Assert.True(On(chan.actionNext));
    }

    [Fact]
    public void GlassesAndHatGoOnTheFace()
    {
        GameObject face = Target("face", 3f, 0f, "Untagged");
        Mat mat = face.AddComponent<Mat>();
        (mat.kinh, mat.mu, mat.actionNext, mat.effect, mat.nv1, mat.nv2) = (Hidden("glasses"), Hidden("hat"), Hidden("next"), effect, Go("nv1", y: -1f), Hidden("nv2"));
        Drag(Tool<Dragable2>(tag: "Kinh").gameObject, face);
        Run(0.5f);
        // After the glasses, actionNext is on but the hat is still off. This shows the two drops
        // are handled separately.
        Assert.True(On(mat.kinh) && On(mat.actionNext) && !On(mat.mu));
        Drag(Tool<Dragable2>(tag: "Mu").gameObject, face);
        Assert.True(On(mat.mu));
        Run(1.5f);
        // 1.5 s after the hat goes on, nv1 has reached x 6.
        Assert.Equal(new Vector3(6f, -1f, 0f), At(mat.nv1.transform));
        Assert.True(On(mat.nv2));
    }

    /// <summary>
    /// Builds a card with all three pickers: colours, border patterns with scissors, and ribbons.
    /// Colour 0 starts on. Colour 1 is placed at (2, 1), which is the slot the flying copy heads
    /// for.
    /// </summary>
    ItemClick_1 MakeCard()
    {
        ItemClick_1 card = Go("card").AddComponent<ItemClick_1>();
        (card.listMau, card.listMauPrefab, card.BarItem, card.actionNext, card.effect) = (Hands(2), new[] { Go("paint0"), Go("paint1") }, Go("bar"), Hidden("next"), effect);
        (card.listHoaVan1, card.listVienHoaVan, card.ItemVienHoaVan, card.keoCat, card.actioNext1, card.audioClip1) = (Hands(2), Hands(2), Go("borders"), Hidden("scissors"), Hidden("next1"), Clip("cut"));
        (card.listRuyBang, card.listRuyBangPrefab, card.ItemRuyBang, card.group1, card.group2) = (Hands(2), new[] { Go("ribbon0"), Go("ribbon1") }, Go("ribbons"), Go("group1"), Hidden("group2"));
        card.listMau[0].SetActive(true);
        card.listMau[1].transform.position = new Vector3(2f, 1f, 0f);
        Run(0.1f);
        return card;
    }

    [Fact]
    public void ColourPickFliesToItsSlot()
    {
        ItemClick_1 card = MakeCard();
        card.OnClickMau(1);
        Run(0.5f);
        // BarItem compares equal to null once Unity has destroyed it. The clone's x passing 0.5
        // shows it is moving toward the slot at x 2.
        Assert.True(card.BarItem == null && At(GameObject.Find("paint1(Clone)").transform).x > 0.5f);
        Run(0.5f);
        // When the flight ends, the slot shows colour 1, colour 0 is hidden, and the clone is
        // destroyed.
        Assert.True(On(card.listMau[1]) && !On(card.listMau[0]) && GameObject.Find("paint1(Clone)") == null);
        Run(1f);
        Assert.True(On(card.actionNext));
    }

    [Fact]
    public void ScissorsTraceTheChosenBorder()
    {
        ItemClick_1 card = MakeCard();
        card.OnClickKeo(1);
        // The click shows pattern 1, hides the border picker, brings in the scissors and starts
        // the effect sound looping.
        Assert.True(On(card.listHoaVan1[1]) && !On(card.ItemVienHoaVan) && On(card.keoCat) && audio.effectSource.loop);
        Run(5.7f);
        // At 5.7 s the scissors should have a local x between 2 and 2.56.
        Assert.InRange(card.keoCat.transform.localPosition.x, 2f, 2.56f);
        Run(9.2f);
        // At 14.9 s the scissors are gone and the sound has stopped. actioNext1 comes half a
        // second later.
        Assert.True(!On(card.keoCat) && !audio.effectSource.isPlaying && !On(card.actioNext1));
        Run(0.5f);
        Assert.True(On(card.actioNext1));
    }

    [Fact]
    public void RibbonPickSwapsTheGroups()
    {
        ItemClick_1 card = MakeCard();
        card.OnClickRuyBang(0);
        Run(1f);
        // After 1 s the ribbon picker is destroyed and ribbon 0 is shown, but group1 still shows.
        // The swap to group2 happens within the next second.
        Assert.True(card.ItemRuyBang == null && On(card.listRuyBang[0]) && On(card.group1));
        Run(1f);
        Assert.True(!On(card.group1) && On(card.group2));
    }

    [Fact]
    public void PenWritesFiveLinesThenGoes()
    {
        But pen = Go("pen").AddComponent<But>();
        // The nib is a child of the pen with its own Animator.
        Go("nib", pen.gameObject).AddComponent<Animator>();
        (pen.text, pen.text1, pen.text2, pen.text3, pen.text4, pen.actionNext, pen.effect, pen.audioClip) = (Hidden("t0"), Hidden("t1"), Hidden("t2"), Hidden("t3"), Hidden("t4"), Hidden("next"), effect, Clip("pen"));
        Run(2.1f);
        // The writing starts by itself, with no click. By 2.1 s the first line shows alone and the
        // sound is looping.
        Assert.True(On(pen.text) && !On(pen.text1) && audio.effectSource.loop);
        Run(16f);
        Assert.True(On(pen.text4));
        Run(3.3f);
        Assert.True(Sparkled() && !On(pen.actionNext));
        Run(0.5f);
        // By 21.9 s the pen has destroyed itself and stopped the effect sound, after showing
        // actionNext.
        Assert.True(On(pen.actionNext) && pen == null && !audio.effectSource.isPlaying);
    }

    [Fact]
    public void GlueMovesInGluesAndGoes()
    {
        KeoDan glue = Go("glue").AddComponent<KeoDan>();
        (glue.keoDan, glue.actionNext, glue.audioClip) = (Hidden("glued"), Hidden("next"), Clip("squeeze"));
        Run(2.1f);
        // The glue also starts by itself and has reached (0.23, 1.52) by 2.1 s.
        Assert.Equal(new Vector3(0.23f, 1.52f, 0f), At(glue));
        Assert.True(On(glue.keoDan) && audio.effectSource.isPlaying);
        Run(3f);
        // 3 s later actionNext is on, the glue object is destroyed and the sound has stopped.
        Assert.True(On(glue.actionNext) && glue == null && !audio.effectSource.isPlaying);
    }

    [Fact]
    public void PenClickShowsTheLetter()
    {
        GameObject panel = Go("panel");
        ClickButThu pen = Item("pen", 0f, 2f).AddComponent<ClickButThu>();
        (pen.bar, pen.bucthu, pen.popUp) = (Go("bar", panel), Hidden("letter"), Hidden("popup"));
        Click(pen.gameObject);
        // Straight after the click, child 0 is already off but the letter is not shown yet.
        Assert.False(On(pen.transform.GetChild(0).gameObject) || On(pen.bucthu));
        Run(1f);
        // After 1 s the letter and pop-up show, the panel is off and the bar's x scale is 0.
        Assert.True(On(pen.bucthu) && On(pen.popUp) && !On(panel) && pen.bar.transform.localScale.x == 0f);
    }

    [Fact]
    public void EnvelopeIsPostedIntoTheBox()
    {
        PhongBi envelope = Tool<PhongBi>();
        (envelope.effect, envelope.actionNext) = (effect, Hidden("next"));
        // The box is found through its "HomThu" tag.
        GameObject box = Target("box", 3f, 0f, "HomThu");
        Drag(envelope.gameObject, box);
        Run(0.5f);
        // The envelope first turns to about 90° in the first half second.
        Near(90f, envelope.transform.eulerAngles.z);
        Run(0.5f);
        // Next it moves to (-2.618, -1.017) and shrinks to about 0.1 scale.
        Assert.Equal(new Vector3(-2.618f, -1.017f, 0f), At(envelope));
        Near(0.1f, envelope.transform.localScale.x);
        Run(1.5f);
        // By 2.5 s the envelope has been parented to the box, and the box has moved to x -6.
        Assert.True(Cheered("VoTay") && envelope.transform.parent == box.transform && At(box.transform).x == -6f);
        Run(1.4f);
        // actionNext comes on between 3.9 and 4.0 s after the drop.
        Assert.False(On(envelope.actionNext));
        Run(0.1f);
        Assert.True(On(envelope.actionNext));
    }
}
