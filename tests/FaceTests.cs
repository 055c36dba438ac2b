// Face and hair.
using UnityEngine;
using Xunit;

public class FaceTests : Scene
{
    /// <summary>
    /// Each fade test follows the same pattern: set Host.frameTime to 0.16, drag a Dragable1 onto a
    /// tagged target for a fixed time, then check the Alpha of a sprite from Spots.
    /// </summary>
    [Fact]
    public void MaskIsPaintedOn()
    {
        Host.frameTime = 0.16f;
        DapMatNa brush = Brush<DapMatNa>(out Dragable1 drag);
        (brush.matNa, brush.drag1, brush.effect, brush.banTayNext) = (Spots(1, 0.9f)[0], drag, effect, Hidden("next"));
        Drag(drag.gameObject, Target("face", 3f, 0f, "MatNa"), 0.3f);
        // Finishing should clear drag.check2 and spawn exactly one sparkle.
        Assert.True(Alpha(brush.matNa) >= 1f && Cheered("CuoiTuoi") && !drag.check2 && Sparkles() == 1);
        Run(1f);
        Assert.True(On(brush.banTayNext));
    }

    [Fact]
    public void MaskIsRinsedOff()
    {
        Host.frameTime = 0.16f;
        VoiHs_1 water = Brush<VoiHs_1>(out Dragable1 drag);
        (water.matNa, water.drag1, water.effect, water.banTayNext) = (Spots(1, 0.05f)[0], drag, effect, Hidden("next"));
        Drag(drag.gameObject, Target("face", 3f, 0f, "MatNa"), 0.2f);
        Assert.True(Alpha(water.matNa) <= 0f && Cheered("CuoiTuoi") && !drag.check2 && Sparkles() == 1);
        Run(1f);
        Assert.True(On(water.banTayNext));
    }

    [Fact]
    public void CleansingTowelWipesTheMaskWhileHeld()
    {
        KhanTayTrang towel = Tool<KhanTayTrang>();
        (towel.effect, towel.actionNext, towel.btnChupAnh) = (effect, Hidden("next"), Hidden("photo"));
        GameObject mask = Target("mask", 3f, 0f, "MatNa");
        // The towel is held over the mask for 4.1 s. That is enough for the step to finish and
        // turn off the mask's collider.
        Drag(towel.gameObject, mask, 4.1f);
        Assert.True(Sparkled() && !mask.GetComponent<CircleCollider2D>().enabled);
        Run(1f);
        // After 1 s the towel has moved off to about x -6.26.
        Near(-6.26f, At(towel).x);
        Assert.True(On(towel.btnChupAnh) && On(towel.actionNext));
    }

    [Fact]
    public void PimplesFadeAndTheFifthEndsTheStep()
    {
        Host.frameTime = 0.16f;
        LayMun tool = Brush<LayMun>(out Dragable1 drag);
        (tool.listChiMun, tool.drag2, tool.tiaLongMay, tool.effect) = (Hands(4), drag, Hidden("tweezers"), effect);
        // Five pimples with alpha 0.04 are stacked at (3, 0), so a single 0.1 s drag there covers
        // all of them.
        for (int i = 0; i < 5; i++) SetAlpha(Target("pimple", 3f, 0f, "Mun"), 0.04f);
        Drag(drag.gameObject, 3f, 0f, 0.1f);
        // All pimples are destroyed. Hint 2 shows, and the drag's next hint points at hint 3.
        Assert.True(GameObject.Find("pimple") == null && On(tool.listChiMun[2]) && drag.banTayNext == tool.listChiMun[3]);
        // frameTime goes back to 0.02 for the rest of the test.
        Host.frameTime = 0.02f;
        Run(0.5f);
        Assert.True(Cheered("CuoiTuoi") && !drag.check2 && !On(tool.tiaLongMay) && Sparkles() == 1);
        Run(1f);
        Assert.True(On(tool.tiaLongMay));
    }

    [Fact]
    public void TweezersPluckTenHairs()
    {
        LongMay tweezers = Brush<LongMay>(out Dragable1 drag);
        (tweezers.longMayRung, tweezers.drag2, tweezers.duaChuot, tweezers.effect) = (Go("shaking", x: 9f), drag, Hidden("cucumber"), effect);
        // Only nine hairs are made at first. This checks that nine plucks spawn the shaking copy
        // but do not finish the step.
        for (int i = 0; i < 9; i++) Target("hair", 3f, 0f, "LongMay");
        Drag(drag.gameObject, 3f, 0f);
        Assert.True(GameObject.Find("hair") == null && GameObject.Find("shaking(Clone)") != null && !Cheered("CuoiTuoi"));
        Run(0.6f);
        // The tenth hair finishes the step, which brings the cheer and clears check2.
        Target("hair", 3f, 0f, "LongMay");
        Drag(drag.gameObject, 3f, 0f);
        Assert.True(Cheered("CuoiTuoi") && !drag.check2);
        Run(1f);
        Assert.True(On(tweezers.duaChuot));
    }

    [Fact]
    public void CucumbersOnBothEyesRunTheClock()
    {
        DuaChuot cucumber = Brush<DuaChuot>(out Dragable1 drag);
        (cucumber.matTrai, cucumber.dongHo, cucumber.duaChuotMat, cucumber.effect, cucumber.finishJob, cucumber.drag1) = (Go("leftHint"), Hidden("clock"), Go("slices"), effect, Hidden("finish"), drag);
        // The hint is a hidden child of matTrai. The test expects it to become the drag's next
        // hint after the first eye.
        GameObject leftHint = Hidden("hint", cucumber.matTrai);
        GameObject right = Target("right", 3f, 0f, "Mat"), left = Target("left", 3f, 3f, "Mat");
        // "covered" is added as child 1. Child 0 is the one Target already made.
        Hidden("covered", right);
        Hidden("covered", left);
        Drag(drag.gameObject, right);
        // The first eye swaps child 0 for child 1 and moves the hint to the other eye.
        Assert.True(On(right.transform.GetChild(1).gameObject) && !On(right.transform.GetChild(0).gameObject) && drag.banTayNext == leftHint);
        Run(0.6f);
        Drag(drag.gameObject, left);
        Assert.True(On(cucumber.dongHo) && !drag.check2 && !On(leftHint));
        // 10 s after the second eye the clock is off and the slices are destroyed. finishJob
        // follows 3 s later.
        Run(10f);
        Assert.True(!On(cucumber.dongHo) && cucumber.duaChuotMat == null && Cheered("CuoiTuoi") && !On(cucumber.finishJob));
        Run(3f);
        Assert.True(On(cucumber.finishJob));
    }

    [Fact]
    public void ScissorsDropALockEveryHalfSecondOfContact()
    {
        Keo_6 scissors = Brush<Keo_6>(out Dragable1 drag);
        (scissors.lonTocPrefab, scissors.drag1, scissors.banTayNext, scissors.effect) = (Go("lock", x: 9f), drag, Hidden("next"), effect);
        GameObject hair = Target("hair", 3f, 0f, "Toc");
        // A 2.6 s hold should drop at least one lock clone. check2 stays true, so the step is not
        // finished yet.
        Drag(drag.gameObject, hair, 2.6f);
        Assert.NotNull(GameObject.Find("lock(Clone)"));
        Assert.True(drag.check2);
        Run(0.6f);
        // The second 2.6 s hold finishes the cut and clears check2.
        Drag(drag.gameObject, hair, 2.6f);
        Assert.False(drag.check2);
        Run(1f);
        Assert.True(On(scissors.banTayNext));
    }

    [Fact]
    public void DryerFadesInTheDryHair()
    {
        Host.frameTime = 0.16f;
        MaySay dryer = Brush<MaySay>(out Dragable1 drag);
        (dryer.tocRoi, dryer.tocThuong, dryer.drag1, dryer.effect, dryer.nuoc, dryer.banTayNext) = (Spots(1, 0.95f)[0], Spots(1, 1f)[0], drag, effect, Go("wet"), Hidden("next"));
        Drag(drag.gameObject, Target("hair", 3f, 0f, "Toc"), 0.3f);
        Assert.True(Alpha(dryer.tocRoi) >= 1f && Alpha(dryer.tocThuong) < 0.96f && !On(dryer.nuoc) && !drag.check2 && Sparkles() == 1);
        Run(1f);
        Assert.True(On(dryer.banTayNext));
    }

    [Fact]
    public void CurlerTakesTwentySeconds()
    {
        UonToc curler = Item("curler", 0f, 2f).AddComponent<UonToc>();
        // The Animator starts disabled, so the assertion after the click shows that the click
        // enabled it.
        curler.gameObject.AddComponent<Animator>().enabled = false;
        (curler.effect, curler.actionNext, curler.tocThuong, curler.tocUon) = (effect, Hidden("next"), Go("straight"), Hidden("curly"));
        Click(curler.gameObject);
        Assert.True(curler.GetComponent<Animator>().enabled);
        // 19.9 s and then 0.1 s puts the switch to curly hair at the 20 s mark.
        Run(19.9f);
        Assert.False(On(curler.tocUon));
        Run(0.1f);
        Assert.True(On(curler.tocUon) && !On(curler.tocThuong) && !On(curler.actionNext));
        Run(1f);
        Assert.True(On(curler.actionNext));
    }

    [Fact]
    public void StyleClickShowsTheStyleAndShrinksTheBar()
    {
        GameObject panel = Go("panel");
        KieuToc style = Item("style", 0f, 2f, parent: panel).AddComponent<KieuToc>();
        (style.kieuToc, style.tocUon, style.bar, style.effect, style.actionNext, style.mauToc) = (Hidden("style"), Go("curly"), Go("bar", panel), effect, Hidden("next"), Hidden("colour"));
        Click(style.gameObject);
        Assert.True(On(style.kieuToc) && On(style.mauToc) && !On(style.tocUon));
        Run(0.5f);
        // Half a second after the click the panel is off and the bar's x scale is 0.
        Assert.True(!On(panel) && style.bar.transform.localScale.x == 0f);
        Run(1f);
        Assert.True(On(style.actionNext));
    }

    [Fact]
    public void SwatchColoursTheHairThoughItsBarIsHidden()
    {
        GameObject panel = Go("panel");
        MauToc swatch = Item("swatch", 0f, 2f, parent: panel).AddComponent<MauToc>();
        // The swatch is given a real sprite so that Assert.Same compares an actual sprite, not two
        // nulls.
        swatch.GetComponent<SpriteRenderer>().sprite = new Sprite();
        (swatch.kieuToc, swatch.bar, swatch.effect, swatch.actionNext) = (Go("hair"), Go("bar", panel), effect, Hidden("next"));
        swatch.kieuToc.AddComponent<SpriteRenderer>();
        Click(swatch.gameObject);
        // The click copies the swatch's sprite onto the hair renderer.
        Assert.Same(swatch.GetComponent<SpriteRenderer>().sprite, swatch.kieuToc.GetComponent<SpriteRenderer>().sprite);
        Run(0.5f);
        Assert.False(On(panel));
        Run(1f);
        Assert.True(On(swatch.actionNext));
    }

    [Fact]
    public void RoseWaterSpraysTenSecondsThenGoes()
    {
        NuocHoaHong spray = Item("spray", 0f, 2f).AddComponent<NuocHoaHong>();
        // The mist is a later child of the spray, so it differs from the child 0 the test expects
        // to go off.
        GameObject mist = Hidden("mist", spray.gameObject);
        spray.gameObject.AddComponent<Animator>().enabled = false;
        (spray.actionNext, spray.effect) = (Hidden("next"), effect);
        Click(spray.gameObject);
        Assert.True(spray.GetComponent<Animator>().enabled && On(mist) && !On(spray.transform.GetChild(0).gameObject));
        // The step finishes between 9.9 and 10 s, and the spray destroys itself at that point.
        Run(9.9f);
        Assert.False(On(spray.actionNext));
        Run(0.1f);
        Assert.True(On(spray.actionNext) && Sparkled() && spray == null);
    }
}
