// The bath and body spa.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds its scene from the base class helpers, wires the tool's public fields in one
/// tuple assignment, then advances time with Run and asserts just before and just after each
/// expected moment. A pair such as Run(0.9f) then false, Run(0.1f) then true fixes a delay at one
/// second after the drag.
/// </summary>
public class BathTests : Scene
{
    [Fact]
    public void SoapedHandsMoveAwayAtTheirCount()
    {
        BanTay hands = Tool<BanTay>();
        (hands.drag2, hands.effect, hands.banTayChiTan, hands.banTay, hands.checkDem) = (hands.GetComponent<Dragable2>(), effect, Hidden("next"), Go("hands"), 3);
        GameObject[] bubbles = Bubbles(3);
        Drag(hands.gameObject, bubbles[0]);
        // Right after the drag, check2 must be cleared, a sparkle shown and the third bubble's
        // particle system playing.
        Assert.True(!hands.drag2.check2 && Sparkled() && bubbles[2].GetComponent<ParticleSystem>().isPlaying);
        Run(0.9f);
        // At 0.9 s the next hint is still off; the following 0.1 s pins its delay to exactly one
        // second.
        Assert.False(On(hands.banTayChiTan));
        Run(0.1f);
        // After that second the hands object stands at (6, -6, 0).
        Assert.Equal(new Vector3(6f, -6f, 0f), At(hands.banTay.transform));
        Assert.True(On(hands.banTayChiTan));
    }

    [Fact]
    public void OilTraceAnimatesTenSecondsThenGoes()
    {
        BanTay2 oil = Go("oil").AddComponent<BanTay2>();
        (oil.vetDauOliu, oil.actionNext) = (Go("trace"), Hidden("next"));
        Animator trace = oil.vetDauOliu.AddComponent<Animator>();
        // The trace's Animator starts disabled so the test can see the oil turn it on.
        trace.enabled = false;
        Run(0.1f);
        Assert.True(trace.enabled);
        // 0.1 + 9.8 = 9.9 s, still short of the ten-second run, so actionNext stays off.
        Run(9.8f);
        Assert.False(On(oil.actionNext));
        Run(0.2f);
        // By 10.1 s the next object is on and both the oil component and the trace Animator
        // compare equal to null, as destroyed objects do in Unity.
        Assert.True(On(oil.actionNext) && oil == null && trace == null);
    }

    [Fact]
    public void RazorCountsEachBubbleOnce()
    {
        // The razor is a child of the leg at (1, -2), so the later check of the leg's local
        // position shows the leg, not the razor, moving away.
        GameObject leg = Go("leg", x: 1f, y: -2f);
        DaoCao razor = Tool<DaoCao>(parent: leg);
        (razor.drag2, razor.effect, razor.actionNext, razor.longChan) = (razor.GetComponent<Dragable2>(), effect, Hidden("next"), Go("hair"));
        GameObject[] bubbles = Bubbles(10);
        Drag(razor.gameObject, bubbles[0], 0.5f);
        // Right after the drag the hair object is off and the tenth bubble's collider is disabled,
        // so every bubble was handled in that one drag.
        Assert.True(!On(razor.longChan) && !bubbles[9].GetComponent<CircleCollider2D>().enabled);
        Run(3.4f);
        // No sparkle at 3.4 s and one at 3.5 s, fixing a 3.5-second wait before the razor reacts
        // and clears check2.
        Assert.False(Sparkled());
        Run(0.1f);
        Assert.True(Sparkled() && !razor.drag2.check2);
        Run(0.9f);
        // A further 0.9 s takes the leg from x = 1 to x = -6 at its own y of -2.
        Assert.Equal(new Vector3(-6f, -2f, 0f), leg.transform.localPosition);
        Assert.False(On(razor.actionNext));
        Run(0.1f);
        // Next appears at 4.5 s in all: the 3.5-second wait plus one second.
        Assert.True(On(razor.actionNext));
    }

    [Fact]
    public void ShampooEndsAtItsCount()
    {
        DauGoi_6 shampoo = Brush<DauGoi_6>(out Dragable1 drag);
        (shampoo.drag1, shampoo.checkDem, shampoo.effect, shampoo.banTayNext) = (drag, 2, effect, Hidden("next"));
        Drag(drag.gameObject, Bubbles(2)[0]);
        Assert.True(!drag.check2 && Sparkled());
        Run(0.9f);
        Assert.False(On(shampoo.banTayNext));
        Run(0.1f);
        Assert.True(On(shampoo.banTayNext));
    }

    [Fact]
    public void SprayNeedsEightyBubbles()
    {
        GameObject arm = Go("arm", y: -2f);
        KeoXit spray = Tool<KeoXit>(parent: arm);
        (spray.drag1, spray.banTayChiTan, spray.effect) = (spray.GetComponent<Dragable2>(), Hidden("next"), effect);
        // Eighty bubbles are made and the drag starts at the first; check2 must already be false
        // when the drag ends.
        Drag(spray.gameObject, Bubbles(80)[0]);
        Assert.False(spray.drag1.check2);
        Run(0.5f);
        // Within half a second the arm, parent of the spray, moves from x = 0 to x = 6 while
        // keeping y = -2.
        Assert.Equal(new Vector3(6f, -2f, 0f), arm.transform.localPosition);
        Assert.True(On(spray.banTayChiTan));
    }

    [Fact]
    public void SpongeNeedsAHundredAndSixtyBubbles()
    {
        MiengBotBien sponge = Brush<MiengBotBien>(out Dragable1 drag);
        (sponge.drag1, sponge.banTayChiTan, sponge.effect) = (drag, Hidden("next"), effect);
        Drag(drag.gameObject, Bubbles(160)[0]);
        // With 160 bubbles the cheer sounds as soon as the drag ends; the next hint then follows
        // two seconds later (off at 1.9, on at 2.0).
        Assert.True(Cheered("CuoiTuoi") && !drag.check2);
        Run(1.9f);
        Assert.False(On(sponge.banTayChiTan));
        Run(0.1f);
        Assert.True(On(sponge.banTayChiTan));
    }

    [Fact]
    public void ShowerRinsesNineteenBubbles()
    {
        VoiHS shower = Brush<VoiHS>(out Dragable1 drag);
        (shower.drag1, shower.banTayChiTan, shower.vetBan, shower.suaTam, shower.effect) = (drag, Hidden("next"), Go("stain"), Go("gel"), effect);
        Drag(drag.gameObject, Bubbles(19)[0]);
        // The gel and stain objects are destroyed as soon as the nineteen bubbles are rinsed,
        // before any time passes.
        Assert.True(shower.suaTam == null && shower.vetBan == null);
        Run(4.9f);
        // The cheer waits five seconds (none at 4.9, one at 5.0), and the next hint comes two
        // seconds after it.
        Assert.False(Cheered("CuoiTuoi"));
        Run(0.1f);
        Assert.True(Cheered("CuoiTuoi") && !drag.check2);
        Run(2f);
        Assert.True(On(shower.banTayChiTan));
    }

    [Fact]
    public void HoseShowsItsWaterWhileHeldAndRinsesTwentyOneBubbles()
    {
        VoiHs_61 hose = Tool<VoiHs_61>();
        // The water object is a hidden child of the hose, so its visibility shows whether the hose
        // is being held.
        GameObject water = Hidden("water", hose.gameObject);
        (hose.effect, hose.actionNext) = (effect, Hidden("next"));
        Bubbles(21);
        Begin();
        // Press, move 3 units, hold for 0.04 s and release: the water must be on while held and
        // off after release.
        Host.Press(At(hose));
        Assert.True(On(water));
        Host.Move(new Vector3(3f, 0f, 0f));
        Host.Run(0.04f);
        Host.Release();
        Assert.False(On(water));
        Run(4.9f);
        // check2 still holds at 4.9 s and is cleared by 5.1 s together with a sparkle, so the
        // rinse finishes about five seconds after release.
        Assert.True(hose.GetComponent<Dragable2>().check2);
        Run(0.2f);
        Assert.True(!hose.GetComponent<Dragable2>().check2 && Sparkled());
        Run(1f);
        // One second later the hose has moved to x near -6.26 and its next hint is on.
        Near(-6.26f, At(hose).x);
        Assert.True(On(hose.actionNext));
    }

    [Fact]
    public void ShowerFillsTheWaterTraceThenRinsesTheSoap()
    {
        // Both showers get identical wiring; the second is moved to (-3, -3) so it does not take
        // part in the first drag.
        VoiHS_5 Make(out Dragable1 drag)
        {
            VoiHS_5 s = Brush<VoiHS_5>(out drag);
            (s.drag1, s.effect, s.banTayNext, s.xaPhong, s.banTayChiTan, s.suaTam, s.voiHS1, s.voiHs2) = (drag, effect, Hidden("next"), Hidden("soap"), Hidden("done"), Go("gel"), Go("shower1"), Hidden("shower2"));
            return s;
        }
        VoiHS_5 first = Make(out Dragable1 drag1), second = Make(out Dragable1 drag2);
        drag2.transform.position = new Vector3(-3f, -3f, 0f);
        // One trace is shared by both showers, with alpha 0.95 so a 0.3-second drag is enough to
        // fill it.
        GameObject trace = first.vetNuoc = second.vetNuoc = Target("trace", 3f, 0f, "VetNuoc");
        SetAlpha(trace, 0.95f);
        Bubbles(12, 0f, 3f);
        Drag(drag1.gameObject, trace, 0.3f);
        // Filling the trace shows xaPhong and voiHs2, hides voiHS1 and disables the trace's
        // collider.
        Assert.True(!drag1.check2 && On(first.xaPhong) && !On(first.voiHS1) && On(first.voiHs2) && !trace.GetComponent<CircleCollider2D>().enabled);
        Run(1f);
        Assert.True(On(first.banTayNext));
        // The second shower is dragged to (0, 3), where the twelve bubbles were placed; its gel is
        // destroyed at once.
        Drag(drag2.gameObject, 0f, 3f);
        Assert.True(second.suaTam == null);
        Run(6.9f);
        // Its banTayChiTan appears only at 7 s, and by then the shared trace's collider is enabled
        // again.
        Assert.False(On(second.banTayChiTan));
        Run(0.1f);
        Assert.True(On(second.banTayChiTan) && trace.GetComponent<CircleCollider2D>().enabled);
    }

    [Fact]
    public void ShowerFillsAMarkWhileHeld()
    {
        VoiHS_6 shower = Tool<VoiHS_6>();
        GameObject water = Hidden("water", shower.gameObject);
        (shower.effect, shower.actionNext) = (effect, Hidden("next"));
        GameObject mark = Target("mark", 3f, 0f, "VetNuoc");
        SetAlpha(mark, 0f);
        // The mark starts fully transparent; holding the shower over it for 4.1 s keeps the water
        // child on the whole time.
        Hold(shower.gameObject, 3f, 0f);
        Host.Run(4.1f);
        Assert.True(On(water));
        Host.Release();
        // After release the water is off and the mark's collider is disabled, so the mark was
        // filled within those 4.1 s.
        Assert.False(On(water) || mark.GetComponent<CircleCollider2D>().enabled);
        Run(1f);
        // Within one second the shower moves to x near -6.26 and shows its next hint.
        Near(-6.26f, At(shower).x);
        Assert.True(On(shower.actionNext));
    }

    [Fact]
    public void WaterFillsTheMaskThenTheShowerLeaves()
    {
        // The shower at y = 1 is the parent of the zone at (3, 0), so the final position checks
        // the parent.
        GameObject shower = Go("shower", y: 1f);
        VoiHS_2 zone = Item("zone", 3f, 0f, target: true, parent: shower).AddComponent<VoiHS_2>();
        GameObject water = Item("water", -3f, 0f, "Nuoc");
        Dragable2 drag = water.AddComponent<Dragable2>();
        drag.banTayNext = Hidden("hand");
        (zone.matNa, zone.drag1, zone.effect, zone.banTayNext) = (Spots(1, 0.9f)[0], drag, effect, Hidden("next"));
        Drag(water, zone.gameObject, 0.3f);
        Assert.True(!drag.check2 && !zone.GetComponent<CircleCollider2D>().enabled && Alpha(zone.matNa) >= 1f);
        Run(1.5f);
        // Within 1.5 s the shower reaches (-6, 1) and the zone's next hint is on.
        Assert.Equal(new Vector3(-6f, 1f, 0f), shower.transform.localPosition);
        Assert.True(On(zone.banTayNext));
    }

    [Fact]
    public void GelFillsThreeSpotsInTurn()
    {
        // With frameTime at 0.16, holding for 0.3 s is enough to fill the first spot and move on
        // to the second hand.
        Host.frameTime = 0.16f;
        SuaTam gel = Brush<SuaTam>(out Dragable1 drag);
        (gel.drag1, gel.vetSuaTam, gel.banTayNext, gel.banTayChiTan, gel.effect) = (drag, Spots(3), Hands(3), Hidden("next"), effect);
        GameObject body = Target("body", 3f, 0f, "SuaTam");
        Hold(drag.gameObject, 3f, 0f);
        Host.Run(0.3f);
        // The gel also hands its current hint to the Dragable1: drag.banTayNext becomes the second
        // hand.
        Assert.True(Alpha(gel.vetSuaTam[0]) >= 1f && On(gel.banTayNext[1]) && drag.banTayNext == gel.banTayNext[1]);
        Host.Run(0.5f);
        Host.Release();
        // After 0.8 s of holding and a release, all three spots are full, the cheer has played and
        // exactly one sparkle exists.
        Assert.True(Cheered("CuoiTuoi") && Alpha(gel.vetSuaTam[2]) >= 1f && Sparkles() == 1);
        Run(2f);
        Assert.True(On(gel.banTayChiTan));
    }

    [Fact]
    public void GelFillsTheBody()
    {
        Host.frameTime = 0.16f;
        SuaTam_5 gel = Brush<SuaTam_5>(out Dragable1 drag);
        (gel.drag1, gel.effect, gel.banTayNext) = (drag, effect, Hidden("next"));
        GameObject body = Target("body", 3f, 0f, "SuaTam");
        SetAlpha(body, 0.95f);
        // The body starts at alpha 0.95; one 0.3-second drag fills it and gives a single sparkle,
        // and the next hint follows one second later.
        Drag(drag.gameObject, body, 0.3f);
        Assert.True(Alpha(body) >= 1f && !drag.check2 && Sparkles() == 1);
        Run(1f);
        Assert.True(On(gel.banTayNext));
    }

    [Fact]
    public void CreamFillsFourSpotsInTurn()
    {
        Host.frameTime = 0.16f;
        KemDuong cream = Brush<KemDuong>(out Dragable1 drag);
        (cream.drag1, cream.vetSuaTam, cream.banTayNext, cream.banTayChiTan, cream.effect) = (drag, Spots(4), Hands(4), Hidden("next"), effect);
        GameObject body = Target("body", 3f, 0f, "SuaTam");
        Hold(drag.gameObject, 3f, 0f);
        Host.Run(0.3f);
        // At 0.3 s the second hand is showing but there is no cheer yet, because four spots must
        // be filled.
        Assert.True(On(cream.banTayNext[1]) && !Cheered("CuoiTuoi"));
        Host.Run(0.7f);
        Host.Release();
        // At 1.0 s of holding, the fourth spot is full, the cheer has played and only one sparkle
        // exists; the next hint comes two seconds later.
        Assert.True(Cheered("CuoiTuoi") && Alpha(cream.vetSuaTam[3]) >= 1f && Sparkles() == 1);
        Run(2f);
        Assert.True(On(cream.banTayChiTan));
    }

    [Fact]
    public void CreamSpotFillsWhileHeldThenAnimates()
    {
        KemDuong5 cream = Tool<KemDuong5>();
        (cream.effect, cream.effect1, cream.actionNext, cream.bar) = (effect, Go("glow"), Hidden("next"), Go("bar"));
        // fill is a child of bar, so its scale shows how far the bar is filled.
        GameObject fill = Go("fill", cream.bar);
        GameObject spot = Target("spot", 3f, 0f, "KemDuong");
        SetAlpha(spot, 0.9f);
        Animator animator = spot.AddComponent<Animator>();
        animator.enabled = false;
        Drag(cream.gameObject, spot, 0.3f);
        // Dropping the cream on a spot at alpha 0.9 gives a sparkle and disables the spot's
        // collider.
        Assert.True(Sparkled() && !spot.GetComponent<CircleCollider2D>().enabled);
        Run(1f);
        Assert.True(animator.enabled);
        // Within one second the spot's Animator runs and the cream has moved to x near -6.
        Near(-6f, At(cream).x);
        Run(2.1f);
        // At 3.1 s a copy of the glow object exists, found by the name Unity gives to instantiated
        // copies.
        Assert.NotNull(GameObject.Find("glow(Clone)"));
        Run(0.9f);
        // At 4 s the next hint is on and the fill's x scale is back to 0.
        Assert.True(On(cream.actionNext) && fill.transform.localScale.x == 0f);
    }

    [Fact]
    public void CreamFillsItsTargetAndSkipsAnEmptyBar()
    {
        KemDuong_5 cream = Brush<KemDuong_5>(out Dragable1 drag);
        (cream.drag1, cream.effect, cream.banTayNext, cream.actionNext1) = (drag, effect, Hidden("next"), Go("previous"));
        GameObject spot = Target("spot", 3f, 0f, "KemDuong");
        SetAlpha(spot, 0.95f);
        Drag(drag.gameObject, spot, 0.3f);
        Assert.True(!drag.check2 && !spot.GetComponent<CircleCollider2D>().enabled);
        Run(1f);
        Assert.True(On(cream.banTayNext) && !On(cream.actionNext1));
    }

    [Fact]
    public void TowelWipesTheWaterTrace()
    {
        KhanLau_5 towel = Brush<KhanLau_5>(out Dragable1 drag);
        (towel.drag1, towel.effect, towel.banTayNext, towel.vetTinhDau) = (drag, effect, Hidden("next"), Hidden("oil"));
        GameObject trace = Target("trace", 3f, 0f, "VetNuoc");
        SetAlpha(trace, 0.05f);
        Drag(drag.gameObject, trace, 0.3f);
        // The trace starts at alpha 0.05, so one 0.3-second wipe takes it to 0 and disables its
        // collider.
        Assert.True(Alpha(trace) <= 0f && !drag.check2 && !trace.GetComponent<CircleCollider2D>().enabled);
        Run(1f);
        // One second later both the oil trace and the next hint are on.
        Assert.True(On(towel.vetTinhDau) && On(towel.banTayNext));
    }

    [Fact]
    public void TowelDriesTheWaterAndLeaves()
    {
        GameObject hand = Go("hand", y: -2f);
        // The towel is a child of the hand at y = -2; drying the water moves the hand, not the
        // towel, to (-6, -2) within one second.
        KhanLau_51 towel = Tool<KhanLau_51>(parent: hand);
        (towel.drag2, towel.effect, towel.finishJob) = (towel.GetComponent<Dragable2>(), effect, Hidden("finish"));
        GameObject water = Target("water", 3f, 0f, "Nuoc");
        SetAlpha(water, 0.05f);
        Drag(towel.gameObject, water, 0.3f);
        Assert.False(towel.drag2.check2);
        Run(1f);
        Assert.Equal(new Vector3(-6f, -2f, 0f), hand.transform.localPosition);
        Assert.True(On(towel.finishJob));
    }

    [Fact]
    public void SpongeFadesEverySpotUntilOneIsClear()
    {
        Host.frameTime = 0.16f;
        MiengTanMat sponge = Brush<MiengTanMat>(out Dragable1 drag);
        (sponge.drag1, sponge.vetSuaTam, sponge.banTayChiTan, sponge.effect) = (drag, Spots(2, 1f), Hidden("next"), effect);
        // The second spot starts at 0.02 and the first at 1; a 0.1-second drag takes the second to
        // 0.
        SetAlpha(sponge.vetSuaTam[1], 0.02f);
        Drag(drag.gameObject, Target("face", 3f, 0f, "CheckKemDuong"), 0.1f);
        Assert.True(Cheered("CuoiTuoi") && !drag.check2 && Alpha(sponge.vetSuaTam[1]) <= 0f && Sparkles() == 1);
        // The first spot ends near 0.98, so both spots lose the same 0.02, and clearing one spot
        // is enough to cheer and show one sparkle.
        Near(0.98f, Alpha(sponge.vetSuaTam[0]));
        Run(2f);
        Assert.True(On(sponge.banTayChiTan));
    }

    VienDa MakeStone(VienDa.Type type, out GameObject spot)
    {
        VienDa stone = Tool<VienDa>();
        (stone.type, stone.banTayNext, stone.vienDa, stone.dongHo, stone.effect, stone.kemDuong, stone.vienDaTrenLung) = (type, Hidden("next"), Go("stones"), Hidden("clock"), effect, Go("cream"), Go("onBack"));
        spot = Target("spot", 3f, 0f, "VienDa");
        // The spot's renderer starts off so the test can see a laid stone turn it on.
        spot.GetComponent<SpriteRenderer>().enabled = false;
        return stone;
    }

    [Fact]
    public void StoneLaidOnItsSpot()
    {
        VienDa stone = MakeStone(VienDa.Type.Nomarl, out GameObject spot);
        Drag(stone.gameObject, spot);
        // Laying a normal stone shows the spot, hides the stone and sparkles.
        Assert.True(spot.GetComponent<SpriteRenderer>().enabled && !stone.GetComponent<SpriteRenderer>().enabled && Sparkled());
        Run(0.5f);
        // Half a second later the next hint is on and the clock stays off.
        Assert.True(On(stone.banTayNext) && !On(stone.dongHo));
    }

    [Fact]
    public void LastStoneRunsTheClock()
    {
        VienDa stone = MakeStone(VienDa.Type.End, out GameObject spot);
        Drag(stone.gameObject, spot);
        Run(0.5f);
        // The last stone moves the stones group to (-2.31, -4.36) in half a second and starts the
        // clock.
        Assert.Equal(new Vector3(-2.31f, -4.36f, 0f), At(stone.vienDa.transform));
        Assert.True(On(stone.dongHo));
        Run(10f);
        // After ten more seconds the clock, cream, onBack and next are all off; next appears half
        // a second after that.
        Assert.False(On(stone.dongHo) || On(stone.kemDuong) || On(stone.vienDaTrenLung) || On(stone.banTayNext));
        Run(0.5f);
        Assert.True(On(stone.banTayNext));
    }

    [Fact]
    public void SteamerRunsTenSeconds()
    {
        XongHoi steamer = Item("steamer", 0f, 2f).AddComponent<XongHoi>();
        GameObject cloud = Go("cloud", steamer.gameObject);
        Animator animator = steamer.gameObject.AddComponent<Animator>();
        // The steamer's Animator starts disabled so the click can be seen to turn it on.
        animator.enabled = false;
        (steamer.effect, steamer.group1, steamer.group2) = (effect, Go("group1"), Hidden("group2"));
        Click(steamer.gameObject);
        Assert.True(animator.enabled);
        Run(9.9f);
        // No cheer at 9.9 s, but one at 10.1 s, when the Animator is disabled and the cloud child
        // is hidden.
        Assert.False(Cheered("CuoiTuoi"));
        Run(0.2f);
        Assert.True(Cheered("CuoiTuoi") && !animator.enabled && !On(cloud));
        Run(2.5f);
        // 2.5 s after the cheer, group2 is shown and group1 hidden.
        Assert.True(On(steamer.group2) && !On(steamer.group1));
    }

    [Fact]
    public void SunscreenCoversTheBody()
    {
        Host.frameTime = 0.16f;
        KemChongNang1 cream = Brush<KemChongNang1>(out Dragable1 drag);
        (cream.drag1, cream.effect, cream.banTayNext) = (drag, effect, Hidden("next"));
        GameObject body = Target("body", 3f, 0f, "Nguoi");
        // Target gives the body a child of its own at index 0, so the cover added here is child 1;
        // it starts at 0.9 alpha.
        SetAlpha(Go("cover", body), 0.9f);
        Drag(drag.gameObject, body, 0.3f);
        // One 0.3-second drag brings the cover to full alpha with one sparkle; the next hint comes
        // one second later.
        Assert.True(Alpha(body.transform.GetChild(1).gameObject) >= 1f && !drag.check2 && Sparkles() == 1);
        Run(1f);
        Assert.True(On(cream.banTayNext));
    }

    [Fact]
    public void RubbingTheCharacterCleansHerAndFreesTheChair()
    {
        GameObject chair = Go("chair");
        // The chair's collider and Dragable2 start disabled; rubbing the girl must enable both.
        chair.AddComponent<CircleCollider2D>().enabled = false;
        chair.AddComponent<Dragable2>().enabled = false;
        NhanVatTrenGhe girl = Item("girl", 0f, 0f, parent: chair).AddComponent<NhanVatTrenGhe>();
        // Item gives the girl a hint at child 0, and the dirt spot at alpha 1 is moved under the
        // girl after it.
        GameObject dirt = Spots(1, 1f)[0], hint = girl.transform.GetChild(0).gameObject;
        dirt.transform.SetParent(girl.transform);
        (girl.banTayNext, girl.effect) = (Hidden("next"), effect);
        Begin();
        Host.Press(At(girl));
        Host.Run(0.2f);
        Host.Release();
        Assert.True(On(hint));
        // A 0.2-second rub shows the hint and takes the dirt from 1 to about 0.8.
        Near(0.8f, Alpha(dirt));
        Host.Press(At(girl));
        Host.Run(1f);
        Host.Release();
        // A further second of rubbing frees the chair and hides the hint; the next hint follows
        // one second later.
        Assert.True(chair.GetComponent<CircleCollider2D>().enabled && chair.GetComponent<Dragable2>().enabled && !On(hint));
        Run(1f);
        Assert.True(On(girl.banTayNext));
    }
}
