// The kitchen.
using UnityEngine;
using Xunit;

public class KitchenTests : Scene
{
    /// <summary>
    /// The fridge target takes two clicks. The first opens it, and the second takes out the pot.
    /// </summary>
    [Fact]
    public void FridgeOpensThenHandsOnThePot()
    {
        OnClickTuLanh fridge = Target("fridge", 0f, 2f, "Untagged").AddComponent<OnClickTuLanh>();
        (fridge.tuLanh, fridge.actionNext, fridge.actionNext1, fridge.banTayNext) = (Hidden("tuLanh"), Hidden("next"), Hidden("next1"), Hidden("hand"));
        // The pot starts inactive, so the first click's check that the pot is still off has
        // meaning.
        fridge.xoong = Item("pot", -3f, 0f, active: false);
        Dragable2 pot = fridge.xoong.AddComponent<Dragable2>();
        Click(fridge.gameObject);
        Assert.True(On(fridge.tuLanh) && Cheered("VoTay") && !On(fridge.xoong));
        Run(0.5f);
        Assert.True(On(fridge.actionNext) && !On(fridge.actionNext1));
        Click(fridge.gameObject);
        // The second click shows the pot, arms its Dragable2 and gives it the fridge's hint hand.
        Assert.True(On(fridge.xoong) && pot.check2 && pot.banTayNext == fridge.banTayNext);
        Run(0.5f);
        Assert.True(On(fridge.actionNext1));
    }

    [Fact]
    public void PotGoesIntoTheFridgeThenOntoTheStove()
    {
        Xoong pot = Tool<Xoong>();
        (pot.actionNext, pot.actionNext1, pot.tuLanh) = (Hidden("next"), Hidden("next1"), Go("tuLanh"));
        (pot.batbot, pot.sua, pot.batNuocDau) = (Go("batbot", x: 1f), Go("sua", x: 2f), Go("batNuocDau", x: 3f));
        // The fridge is found through its "TuLanh" tag, and the stove through its "Target" tag.
        Target("fridge", 3f, 2f, "TuLanh");
        GameObject stove = Target("stove", 0f, -3f, "Target");
        Drag(pot.gameObject, 3f, 2f);
        Run(0.9f);
        // 0.9 s after the drop the pot sits at (-2.705, -0.57) at about 0.3 scale, with actionNext
        // still off.
        Assert.Equal(new Vector3(-2.705f, -0.57f, 0f), At(pot));
        Near(0.3f, pot.transform.localScale.x);
        Assert.False(On(pot.actionNext));
        Run(0.1f);
        Assert.True(On(pot.actionNext));
        // These two lines re-arm the pot by hand, in place of the step that would normally do it,
        // so that it can be dragged again.
        pot.GetComponent<Dragable2>().check2 = true;
        pot.transform.GetChild(0).gameObject.SetActive(true);
        Run(0.1f);
        Drag(pot.gameObject, stove);
        Assert.False(On(pot.tuLanh));
        Run(0.5f);
        Assert.Equal(At(stove.transform), At(pot));
        // 0.5 s after the stove drop the pot has reached the stove at about 0.8 scale.
        Near(0.8f, pot.transform.localScale.x);
        Run(1f);
        Assert.Equal(new Vector3(-3.08f, -1.25f, 0f), At(pot));
        // sua started at (2, 0), so this shows it has moved straight down by 8.25.
        Assert.Equal(new Vector3(2f, -8.25f, 0f), At(pot.sua.transform));
        Assert.True(On(pot.actionNext1));
    }

    [Fact]
    public void ButterGoesIntoThePotButNotElsewhere()
    {
        Bo butter = Tool<Bo>();
        (butter.bo, butter.actionNext) = (Hidden("bo"), Hidden("next"));
        Target("bowl", 0f, 3f, "Bat");
        GameObject pot = Target("pot", 3f, 0f, "Xoong");
        // The bowl is tagged "Bat", so dropping the butter there is the wrong target.
        Drag(butter.gameObject, 0f, 3f);
        Run(0.6f);
        Assert.False(On(butter.bo) || On(butter.actionNext) || Cheered("VoTay"));
        // After the wrong drop the butter is back at its start, (-3, 0), and nothing has been
        // triggered.
        Assert.Equal(new Vector3(-3f, 0f, 0f), At(butter));
        Drag(butter.gameObject, pot);
        Assert.True(Cheered("VoTay") && On(butter.bo) && !butter.GetComponent<SpriteRenderer>().enabled);
        Run(0.45f);
        // actionNext comes on between 0.45 and 0.55 s after the drop into the pot.
        Assert.False(On(butter.actionNext));
        Run(0.1f);
        Assert.True(On(butter.actionNext));
    }

    [Fact]
    public void FlourBowlPoursIntoThePot()
    {
        BatBot bowl = Tool<BatBot>();
        (bowl.effect1, bowl.bot, bowl.actionNext) = (Hidden("effect1"), Go("bot"), Hidden("next"));
        Animator bot = bowl.bot.AddComponent<Animator>();
        // The flour Animator starts disabled so the test can see the pour enable it.
        bot.enabled = false;
        Drag(bowl.gameObject, Target("pot", 3f, 0f, "Xoong"));
        Run(1f);
        Assert.Equal(new Vector3(-0.642f, -0.44f, 0f), At(bowl));
        // At 1 s the bowl is at (-0.642, -0.44) and tilted about 40°.
        Near(40f, bowl.transform.eulerAngles.z);
        Assert.True(On(bowl.effect1) && bot.enabled);
        Run(5f);
        // The pour effect is off by 6 s.
        Assert.False(On(bowl.effect1));
        Run(0.9f);
        Assert.False(On(bowl.actionNext));
        Run(0.1f);
        // At 7 s the bowl has moved to (1.33, -1.31) and turned back upright.
        Assert.Equal(new Vector3(1.33f, -1.31f, 0f), At(bowl));
        Assert.True(On(bowl.actionNext) && bowl.transform.eulerAngles.z < 0.01f);
    }

    [Fact]
    public void StrawberryBowlPoursItsJuice()
    {
        BatDauTay bowl = Tool<BatDauTay>();
        (bowl.effect1, bowl.nuocDauTay, bowl.actionNext, bowl.nuocTrongXoong) = (Hidden("effect1"), Go("juice"), Hidden("next"), Hidden("inPot"));
        Animator juice = bowl.nuocDauTay.AddComponent<Animator>();
        Drag(bowl.gameObject, Target("pot", 3f, 0f, "Xoong"));
        Run(1f);
        // 335° is how Unity reports a tilt of -25°.
        Near(335f, bowl.transform.eulerAngles.z);
        // The pour sets the juice Animator's "NuocTrongBat1" bool and shows the juice in the pot.
        Assert.True(juice.GetBool("NuocTrongBat1") && On(bowl.nuocTrongXoong));
        Run(5.9f);
        // The cheer, the final position and actionNext all arrive between 6.9 and 7.0 s.
        Assert.False(Cheered("VoTay"));
        Run(0.1f);
        Assert.Equal(new Vector3(-3.16f, -1.45f, 0f), At(bowl));
        Assert.True(Cheered("VoTay") && On(bowl.actionNext));
    }

    [Fact]
    public void SugarPoursForThreeSecondsThenSlidesAway()
    {
        HopDuong sugar = Tool<HopDuong>();
        (sugar.effect1, sugar.actionNext) = (Hidden("effect1"), Hidden("next"));
        Drag(sugar.gameObject, Target("pot", 3f, 0f, "Xoong"));
        // The cheer comes as soon as the sugar is dropped.
        Assert.True(Cheered("VoTay"));
        Run(3.4f);
        Assert.True(On(sugar.effect1));
        Run(1.1f);
        // At 4.5 s the box has moved to (6, -1.23) and the pour effect is off.
        Assert.Equal(new Vector3(6f, -1.23f, 0f), At(sugar));
        Assert.True(On(sugar.actionNext) && !On(sugar.effect1));
    }

    [Fact]
    public void MilkStreamsForFiveSeconds()
    {
        HopSua milk = Tool<HopSua>();
        (milk.effect1, milk.nuoc, milk.actionNext) = (Hidden("effect1"), Hidden("milk"), Hidden("next"));
        Drag(milk.gameObject, Target("pot", 3f, 0f, "Xoong"));
        // The milk cheers with "CuoiTuoi", not "VoTay" like the other pours.
        Assert.True(Cheered("CuoiTuoi"));
        Run(1f);
        Assert.True(On(milk.nuoc));
        Run(6f);
        // At 7 s the carton is at (3.56, -1.23).
        Assert.Equal(new Vector3(3.56f, -1.23f, 0f), At(milk));
        Assert.True(On(milk.actionNext));
    }

    [Fact]
    public void EggCracksIntoTheBowl()
    {
        Trung egg = Tool<Trung>();
        (egg.quaTrung, egg.trungTrongBat, egg.actionNext) = (Go("cracking", x: 9f), Hidden("inBowl"), Hidden("next"));
        Drag(egg.gameObject, Target("pot", 3f, 0f, "Xoong"));
        // The egg hides its sprite and spawns the cracking copy at once.
        Assert.False(egg.GetComponent<SpriteRenderer>().enabled);
        Assert.NotNull(GameObject.Find("cracking(Clone)"));
        Run(1f);
        // After 1 s the cracking copy is destroyed and the egg shows in the bowl. actionNext is
        // 0.5 s later.
        Assert.True(GameObject.Find("cracking(Clone)") == null && On(egg.trungTrongBat) && !On(egg.actionNext));
        Run(0.5f);
        Assert.True(On(egg.actionNext));
    }

    [Fact]
    public void WhiskStirsWithALoopedSoundForSevenSeconds()
    {
        DoKhuay whisk = Tool<DoKhuay>();
        (whisk.listVisible, whisk.honHop, whisk.actionNext, whisk.effect) = (new[] { Go("egg"), Go("milk") }, Hidden("mixture"), Hidden("next"), effect);
        whisk.audioClip = Clip("stir");
        Drag(whisk.gameObject, Target("pot", 3f, 0f, "Xoong"));
        // On drop, the mixture shows and the second entry of listVisible is hidden.
        Assert.True(On(whisk.honHop) && !On(whisk.listVisible[1]));
        Run(6.9f);
        // The stir sound is still looping at 6.9 s and has stopped by 7 s.
        Assert.True(audio.effectSource.isPlaying && audio.effectSource.loop);
        Run(0.1f);
        Assert.True(!On(whisk.honHop) && !audio.effectSource.isPlaying && Sparkled());
        // The effect clone appears at (3, 0), which is where the pot target is.
        Assert.Equal(new Vector3(3f, 0f, 0f), At(GameObject.Find("effect(Clone)").transform));
        Run(1f);
        Assert.True(On(whisk.actionNext));
    }

    [Fact]
    public void StoveButtonRunsTheClockForFourSeconds()
    {
        GameObject panel = Go("panel");
        // The button is a child of panel, so the click can be seen turning the panel off.
        OnClickCanhTu stove = Item("stove", 0f, 0f, parent: panel).AddComponent<OnClickCanhTu>();
        (stove.xoong, stove.dongHo, stove.actionNext, stove.audioClip1) = (Go("pot"), Hidden("clock"), Hidden("next"), Clip("music"));
        Click(stove.gameObject);
        Assert.True(!On(stove.xoong) && On(stove.dongHo) && !On(panel));
        Run(3.9f);
        Assert.False(On(stove.actionNext));
        Run(0.1f);
        // At 4 s the clock goes off and the music source is switched to audioClip1.
        Assert.True(On(stove.actionNext) && !On(stove.dongHo) && audio.musicSource.clip == stove.audioClip1);
    }

    [Fact]
    public void LidClosesThenOpensAndClearsTheBoard()
    {
        OnClickNap lid = Target("lidButton", 0f, 2f, "Untagged").AddComponent<OnClickNap>();
        (lid.actionNext, lid.actionNext1, lid.nap, lid.thot, lid.dao) = (Hidden("next"), Hidden("next1"), Go("lid"), Go("board", x: 1f), Go("knife", x: 2f));
        // The lid starts open at 283.15°. A first click takes it to 0 and a second click brings it
        // back.
        lid.nap.transform.localEulerAngles = new Vector3(0f, 0f, 283.15f);
        Click(lid.gameObject);
        Run(1f);
        Assert.True(lid.nap.transform.eulerAngles.z < 0.01f && On(lid.actionNext));
        Click(lid.gameObject);
        Run(1f);
        Near(283.15f, lid.nap.transform.eulerAngles.z);
        Run(1f);
        // The knife started at (2, 0), so this shows it has moved down by 6.
        Assert.Equal(new Vector3(2f, -6f, 0f), At(lid.dao.transform));
        Assert.True(On(lid.actionNext1));
    }

    [Fact]
    public void StrawberryLandsOnTheBoard()
    {
        QuaDauTay berry = Tool<QuaDauTay>();
        (berry.dem, berry.actionNext) = (1, Hidden("next"));
        GameObject board = Target("board", 3f, 0f, "Thot");
        GameObject dem = Hidden("dem", board);
        Drag(berry.gameObject, board);
        // The berry hides its sprite instead of being destroyed.
        Assert.True(On(dem) && On(berry.actionNext) && Cheered("VoTay") && !berry.GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void KnifeCutsTheStrawberry()
    {
        GameObject group = Go("knifeGroup");
        // Dragging the icon moves the knife that hangs from gameObjectMove. The knife starts
        // inactive, inside group.
        Dragable1 icon = Item("knifeIcon", -3f, 0f).AddComponent<Dragable1>();
        Dao knife = Item("knife", -3f, 0f, parent: group, active: false).AddComponent<Dao>();
        icon.gameObjectMove = knife.gameObject;
        icon.banTayNext = Hidden("hand");
        (knife.drag1, knife.dauTayBo, knife.dao) = (icon, Hidden("cut"), Hidden("dao"));
        GameObject berry = Target("berry", 3f, 0f, "QuaDau");
        Drag(icon.gameObject, berry);
        // The cut shows the cut berry, hides the whole berry and clears the icon's check2.
        Assert.True(On(knife.dauTayBo) && !On(berry) && !icon.check2);
        Run(0.5f);
        // 0.5 s later dao shows and the whole group is destroyed.
        Assert.True(On(knife.dao) && group == null);
    }

    [Fact]
    public void StrawberryPieceFallsIntoTheBlender()
    {
        DauTayPrefab piece = Tool<DauTayPrefab>();
        piece.actionNext = Hidden("next");
        GameObject hint = piece.transform.GetChild(0).gameObject;
        // The piece's hint child starts off and comes back on by itself between 0.9 and 1.1 s.
        hint.SetActive(false);
        GameObject blender = Target("blender", 3f, 0f, "MayXay");
        Run(0.9f);
        Assert.False(On(hint));
        Run(0.2f);
        Assert.True(On(hint));
        Drag(piece.gameObject, blender);
        Run(1.4f);
        Assert.False(On(piece.actionNext));
        Run(0.1f);
        // At 1.5 s after the drop the piece sits with y between 0.3 and 0.5 at about 0.7 scale,
        // and actionNext is on.
        Assert.InRange(At(piece).y, 0.3f, 0.5f);
        Near(0.7f, piece.transform.localScale.x);
        Assert.True(On(piece.actionNext));
    }

    [Fact]
    public void BlenderStartRunsForFiveSeconds()
    {
        OnClickStart start = Item("start", 0f, 2f).AddComponent<OnClickStart>();
        // light is a child of the start button and should be off when the run ends.
        GameObject light = Go("light", start.gameObject);
        (start.listHoaQuaCat, start.mayXay, start.actionNext, start.audioClip2) = (new[] { Go("cut1"), Go("cut2") }, Go("blender"), Hidden("next"), Clip("whirr"));
        Animator blender = start.mayXay.AddComponent<Animator>();
        blender.enabled = false;
        Click(start.gameObject);
        // The click at once destroys the first cut fruit and cheers.
        Assert.True(start.listHoaQuaCat[0] == null && Cheered("CuoiTuoi"));
        Run(0.2f);
        // The blender Animator and a looping sound start within 0.2 s.
        Assert.True(blender.enabled && audio.effectSource.loop && audio.effectSource.isPlaying);
        Run(5f);
        // By 5.2 s the blender has stopped and everything the start turned on is off again.
        Assert.True(!blender.enabled && !audio.effectSource.isPlaying && !On(light) && On(start.actionNext));
    }

    [Fact]
    public void JugPoursIntoTheGlassAndTheBlenderLeaves()
    {
        MayXay jug = Tool<MayXay>();
        (jug.nuoc, jug.effect, jug.mayXay, jug.actionNext) = (Hidden("drink"), Hidden("stream"), Go("blender", x: 4f), Hidden("next"));
        // The glass is found through the "Bat" tag.
        Drag(jug.gameObject, Target("glass", 3f, 0f, "Bat"));
        Run(1f);
        Assert.True(On(jug.nuoc) && On(jug.effect));
        Run(6f);
        // At 7 s the jug has moved to (0.22, 1.36).
        Assert.Equal(new Vector3(0.22f, 1.36f, 0f), At(jug));
        Run(0.5f);
        // At 7.5 s the blender has dropped from (4, 0) to (4, -8).
        Assert.Equal(new Vector3(4f, -8f, 0f), At(jug.mayXay.transform));
        Assert.True(On(jug.actionNext));
    }

    [Fact]
    public void SyrupFillsTheGlassWhileHeldOverIt()
    {
        Host.frameTime = 0.16f;
        // The bottle is the icon that is dragged, and the pouring copy it moves holds the Siro
        // component.
        Dragable1 bottle = Item("bottle", -3f, 0f).AddComponent<Dragable1>();
        bottle.gameObjectMove = Item("pouring", -3f, 0f, active: false);
        bottle.banTayNext = Hidden("hand");
        Siro syrup = bottle.gameObjectMove.AddComponent<Siro>();
        (syrup.drag1, syrup.effect, syrup.nuocsiro, syrup.actionNext) = (bottle, effect, Go("syrup"), Hidden("next"));
        syrup.nuocsiro.AddComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        GameObject glass = Target("glass", 3f, 0f, "Bat");
        // Hold keeps the bottle over the glass, and Host.Run and Host.Release are called directly
        // while it is held. The alpha is read partway through the hold.
        Hold(bottle.gameObject, 3f, 0f);
        Host.Run(1f);
        // 1 s into the hold the syrup is part way filled, between 0.3 and 0.7 alpha.
        Assert.InRange(Alpha(syrup.nuocsiro), 0.3f, 0.7f);
        Host.Run(1.1f);
        Host.Release();
        // By 2.1 s the syrup is full, and there is one cheer and one sparkle.
        Assert.True(Alpha(syrup.nuocsiro) >= 1f && Cheered("VoTay") && Sparkles() == 1 && !bottle.check2);
        Run(1f);
        Assert.True(On(syrup.actionNext));
    }

    [Fact]
    public void DrinkIsServedWithALoopedSound()
    {
        NuocHoaQua drink = Tool<NuocHoaQua>();
        (drink.actionNext, drink.effect, drink.audioClip) = (Hidden("next"), effect, Clip("gulp"));
        GameObject glass = Target("glass", 3f, 0f, "NuocHoaQua");
        // The glass's sprite starts disabled so the drop can be seen turning it on.
        glass.GetComponent<SpriteRenderer>().enabled = false;
        Drag(drink.gameObject, glass);
        Assert.True(glass.GetComponent<SpriteRenderer>().enabled && !drink.GetComponent<SpriteRenderer>().enabled && Cheered("VoTay"));
        Run(4.9f);
        // The glass is destroyed between 4.9 and 5.0 s, and the sound stops at the same point.
        Assert.True(audio.effectSource.isPlaying && glass != null);
        Run(0.1f);
        Assert.True(glass == null && Sparkled() && On(drink.actionNext) && !audio.effectSource.isPlaying);
    }

    /// <summary>
    /// Builds a scoop at x -3 and a cone at x 3. The scoop's ball prefab is tagged "Kem" and placed
    /// far off. The cone drives hero's Animator with the "Ngon" and "Cuoi" bools.
    /// </summary>
    BatKem MakeScoop(out TargetMo cone)
    {
        BatKem scoop = Item("scoop", -3f, 0f).AddComponent<BatKem>();
        scoop.vienKemPre = Item("ball", 9f, 9f, "Kem");
        scoop.banTayNext = new[] { Hidden("hand0"), Hidden("hand1") };
        cone = Target("cone", 3f, 0f, "Untagged").AddComponent<TargetMo>();
        (cone.batKem, cone.actionNext, cone.nvChinh, cone.stringTrigger, cone.stringTrigger2) = (scoop, Hidden("next"), hero.gameObject, "Ngon", "Cuoi");
        return scoop;
    }

    [Fact]
    public void IceCreamBallReleasedAwayIsThrownBack()
    {
        BatKem scoop = MakeScoop(out TargetMo cone);
        Begin();
        Host.Press(At(scoop));
        // Pressing on the scoop should spawn a "ball(Clone)" and show the first hint hand.
        Assert.True(On(scoop.banTayNext[0]) && GameObject.Find("ball(Clone)") != null);
        Host.Move(new Vector3(0f, 3f, 0f));
        // (0, 3) misses the cone at (3, 0), so the ball is thrown back.
        Host.Release();
        Run(0.1f);
        Assert.True(GameObject.Find("ball(Clone)") == null && !On(scoop.banTayNext[0]) && On(scoop.transform.GetChild(0).gameObject));
    }

    [Fact]
    public void IceCreamBallDroppedOnTheConeShrinksIn()
    {
        BatKem scoop = MakeScoop(out TargetMo cone);
        Drag(scoop.gameObject, cone.gameObject);
        // The ball is looked up right after the drop, so the later checks can still use the
        // reference.
        GameObject ball = GameObject.Find("ball(Clone)");
        // The drop sets "Ngon" on hero, counts one ball and clears the scoop's check.
        Assert.True(hero.GetBool("Ngon") && scoop.dem == 1 && !scoop.check);
        Run(0.5f);
        // After 0.5 s the ball sits at the cone's position.
        Assert.Equal(At(cone), At(ball.transform));
        Run(0.9f);
        Assert.False(On(cone.actionNext) || hero.GetBool("Cuoi"));
        Run(0.1f);
        // At 1.5 s "Cuoi" is set, actionNext shows and the ball's x scale has reached 0.
        Assert.True(hero.GetBool("Cuoi") && On(cone.actionNext) && ball.transform.localScale.x == 0f);
    }

    [Fact]
    public void SpoonServesTheIceCreamByItself()
    {
        ThiaKem spoon = Go("spoon").AddComponent<ThiaKem>();
        GameObject full = Hidden("full", spoon.gameObject);
        (spoon.vienKem, spoon.actionNext) = (Hidden("ball"), Hidden("next"));
        // The spoon needs no input. Its "full" child shows by 2.1 s.
        Run(2.1f);
        Assert.True(On(full) && !On(spoon.vienKem));
        Run(1.5f);
        // By 3.6 s the full spoon is hidden and the ball shows instead.
        Assert.True(!On(full) && On(spoon.vienKem));
        Run(1.3f);
        Assert.False(On(spoon.actionNext));
        Run(0.2f);
        // actionNext comes between 4.9 and 5.1 s, with the spoon moved off to (6, -0.68).
        Assert.Equal(new Vector3(6f, -0.68f, 0f), At(spoon));
        Assert.True(On(spoon.actionNext));
    }

    [Fact]
    public void ShakerSprinklesTheTopping()
    {
        Lac shaker = Tool<Lac>();
        (shaker.lac, shaker.panel1, shaker.panel2, shaker.batKem, shaker.effect) = (Hidden("topping"), Hidden("panel1"), Go("panel2"), Hidden("scoop"), effect);
        GameObject bowl = Target("bowl", 3f, 0f, "Bat");
        Drag(shaker.gameObject, bowl);
        // The drop shows the topping, hides the bowl's child 0 and cheers.
        Assert.True(On(shaker.lac) && !On(bowl.transform.GetChild(0).gameObject) && Cheered("CuoiTuoi"));
        Run(1f);
        // After 1 s the panels swap and the scoop shows.
        Assert.True(On(shaker.panel1) && On(shaker.batKem) && !On(shaker.panel2));
    }

    [Fact]
    public void SpeakerSwapsTheMusic()
    {
        ClickLoa speaker = Item("speaker", 0f, 2f).AddComponent<ClickLoa>();
        GameObject on = Hidden("on", speaker.gameObject);
        Animator animator = speaker.gameObject.AddComponent<Animator>();
        animator.enabled = false;
        (speaker.actionNext, speaker.music1, speaker.music2) = (Hidden("next"), Go("music1"), Hidden("music2"));
        Click(speaker.gameObject);
        // The click swaps the music objects, shows the "on" child, enables the Animator and cheers
        // all at once.
        Assert.True(!On(speaker.music1) && On(speaker.music2) && On(on) && animator.enabled && Cheered("VoTay"));
        Run(2.9f);
        // actionNext comes between 2.9 and 3.0 s after the click.
        Assert.False(On(speaker.actionNext));
        Run(0.1f);
        Assert.True(On(speaker.actionNext));
    }
}
