/*
 * Plays the Forest scene from its saved starting points and checks the trace Play reads: tools
 * going to the girl, weeding, fertilizing, planting, bug catching and the harvest. Most tests
 * start from a Play.To… helper that replays every earlier step, then drag objects with host
 * commands. They judge the result by trace lines, their timing measured from a reference line,
 * object positions and component fields. Timing windows such as 37.99 to 38.03 allow small drift
 * around a whole-second delay.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ForestTests
{
    [Fact]
    public void ToolsGoToTheGirlAndTheWeedingEndsWithTheFertilizerHint()
    {
        Play.ToForest();
        Assert.NotNull(Play.Find("note_gloves"));
        Play.Run("drag gloves controll");
        Assert.True(Play.Saw("show gloves_h1") && Play.Saw("show gloves_h2"));
        Play.Run("wait 1.2", "drag shovel controll", "wait 40");
        // When gives the time of the last matching line, so later delays in this test are measured
        // from the moment the shovel hid.
        double dug = Play.When("hide shovel");
        Assert.True(Play.Saw("show anim_weeding"));
        // Exact counts, not just presence, so the weeding sounds must play exactly 3 and 12 times
        // within the 40 seconds.
        Assert.Equal(3, Play.Count("sound Music_xoico"));
        Assert.Equal(12, Play.Count("sound Music_daoho"));
        foreach (string weed in new[] { "co1", "co2", "co3" })
        {
            Transform grass = Play.Find(weed).transform.FindChild("grass_1");
            Assert.Equal(0f, grass.GetComponent<Renderer>().material.color.a);
            // The precision argument rounds both sides to 3 decimals; eulerAngles are kept in [0,
            // 360), so a z of 40 is stored as 40, not as -320.
            Assert.Equal(40.0, grass.localRotation.eulerAngles.z, 3);
        }
        // The pit shows about 38 seconds after the shovel hides, and the fertilizer note about one
        // second later.
        Assert.InRange(Play.When("show pit_all") - dug, 37.99, 38.03);
        Assert.NotNull(Play.Find("girl_df_c"));
        Assert.InRange(Play.When("show note_fertilizer_1") - dug, 38.99, 39.03);
    }

    [Fact]
    public void FertilizerOnEachPitRunsTheSoilSequenceToTheWatermelonHint()
    {
        Play.ToFertilizer();
        // The pits are fertilized out of order, so any order must be accepted. The 1.1 second wait
        // after each drag outlasts the freeze shown in the frozen-seed test.
        foreach (int pit in new[] { 4, 1, 6, 2, 5, 3 })
        {
            Play.Run("drag fertilizer pit_" + pit, "wait 1.1");
            Assert.True(Play.Saw("show hat_fertilizer_" + pit));
        }
        Assert.Equal(6, Play.Count("anim fertilizer fertilizer"));
        // Every one of the six a_dat objects must show once all pits are fertilized and 16 seconds
        // have run.
        Play.Run("wait 16");
        for (int n = 1; n <= 6; n++) Assert.True(Play.Saw("show a_dat" + n));
        Assert.NotNull(Play.Find("note_watermelon_seeds"));
        Assert.NotNull(Play.Find("mt1"));
    }

    [Fact]
    public void APitFertilizedTwiceCountsOnce()
    {
        Play.ToFertilizer();
        // The second drag comes after the freeze ends, so only the pit's duplicate check can keep
        // check_num at 1.
        Play.Run("drag fertilizer pit_1", "wait 1.1", "drag fertilizer pit_1", "wait 1.1");
        Assert.Equal(1, Play.Find("fertilizer").GetComponent<fertilizer_controller>().check_num);
        Assert.Equal(1, Play.Count("anim fertilizer fertilizer"));
    }

    [Fact]
    public void ASeedHeldFrozenCannotBeDraggedUntilTheFreezeEnds()
    {
        Play.ToFertilizer();
        // No wait follows, so the second drag lands while the fertilizer is still frozen at pit_1;
        // it must neither move nor play a second animation.
        Play.Run("drag fertilizer pit_1");
        Vector3 atPit = Play.Find("fertilizer").transform.position;
        Play.Run("drag fertilizer pit_2");
        Assert.Equal(atPit, Play.Find("fertilizer").transform.position);
        Assert.Equal(1, Play.Count("anim fertilizer fertilizer"));
        Play.Run("wait 1.1", "drag fertilizer pit_2");
        Assert.Equal(2, Play.Count("anim fertilizer fertilizer"));
    }

    [Fact]
    public void SeedsPlantedInTurnGrowTheGardenUpToTheJarHint()
    {
        Play.ToJar();
        foreach (string seeds in new[] { "Seeds_d", "Seeds_cc", "Seeds_ct", "Seeds_h1", "Seeds_h2", "Seeds_h3" })
            Assert.True(Play.Saw("show " + seeds), seeds);
        Assert.True(Play.Saw("show cloud_complete_3") && Play.Saw("show mua") && Play.Saw("hide mua"));
        Assert.True(Play.Saw("anim anim_dh anim_dua_naymam") && Play.Saw("anim anim_mt anim_mt_1"));
        Assert.True(Play.Saw("sound Music_caylon1") && Play.Saw("sound Music_caylon2") && Play.Saw("pause Music_caylon3"));
        // The rain object is found through the controller's NV list rather than by name, so the
        // test still reads its renderer after it has hidden.
        Renderer rain = Play.Find("controll").GetComponent<Forest_controller>().NV.First(o => o.name == "mua").GetComponent<Renderer>();
        Assert.Equal("a4", rain.sortingLayerName);
        Assert.Equal(5, rain.sortingOrder);
        Assert.NotNull(Play.Find("bugs_all"));
        Assert.NotNull(Play.Find("note_jar"));
    }

    [Fact]
    public void ASeedOnTheWrongPitOrBeforeItsTurnDoesNothing()
    {
        Play.ToPlanting();
        Vector3 home = Play.Find("watermelon_seeds").transform.position;
        // In ToJar the watermelon seeds go to pit_3 and the tomato seeds follow them. Here one is
        // dropped on the wrong pit and the other before its turn, and neither may leave home or
        // start planting.
        Play.Run("drag watermelon_seeds pit_2", "drag tomato_seeds pit_2", "wait 2");
        Assert.Equal(home, Play.Find("watermelon_seeds").transform.position);
        Assert.False(Play.Saw("anim watermelon_seeds watermelon_seeds"));
        Assert.False(Play.Saw("anim tomato_seeds tomato"));
        Assert.False(Play.Saw("show Seeds_d"));
    }

    [Fact]
    public void TheBirdTakesEveryBugToTheJarThenTheFruitGrowsToTheBasketHint()
    {
        Play.ToJar();
        Play.Run("drag jar controll");
        Assert.True(Play.Saw("show jar_h") && Play.Saw("show tau_om") && Play.Saw("hide tay"));
        Play.Run("wait 1.5");
        Assert.NotNull(Play.Find("mt7"));
        // One drag of the bird onto the first bug is enough; the 70 second wait lets it carry off
        // all 11 bugs by itself.
        Play.Run("drag bird_fly_batsau bugs1");
        Assert.True(Play.Saw("hide bugs1") && Play.Saw("show 1"));
        Play.Run("wait 70");
        for (int n = 1; n <= 11; n++) Assert.True(Play.Saw("show bugs" + n + "_h"), "bug " + n);
        Assert.Equal(11, Play.Find("bird_fly_batsau").GetComponent<bird_vc>().check_bugs);
        Assert.True(Play.Saw("anim anim_dh anim_dua_2"));
        Assert.NotNull(Play.Find("note_corf"));
    }

    [Fact]
    public void AllTwentyOneHarvestedLoadHarvestAsTheWindowCloses()
    {
        Play.ToBasket();
        Play.Run("drag corf controll", "wait 1.2");
        // Produce lists all 21 pieces, and each must play the pick sound once.
        foreach (string produce in Play.Produce) Play.Run("drag " + produce + " corf_h");
        Assert.Equal(21, Play.Count("sound Music_haiqua"));
        // After 30 seconds the scene is still Forest; Harvest loads only within the next 1.2
        // seconds.
        Play.Run("wait 30");
        Assert.Equal("Forest", Application.loadedLevelName);
        Play.Run("wait 1.2");
        Assert.Equal("Harvest", Application.loadedLevelName);
        Assert.Equal(21, Giodo_controller.Tong);
        Assert.True(Play.Saw("pause BGM(Clone)"));
        // With everything picked, no plant wilts.
        Assert.False(Play.Saw("sprite anim_dh dua_hau_thoi"));
        Assert.NotNull(Play.Find("perfect"));
    }

    [Fact]
    public void FewerWiltThePlantsDropTheLooseFruitAndLoadHarvestTwoSecondsLater()
    {
        Play.ToBasket();
        // Only two pieces are picked, so after 32.5 seconds every plant shows its wilted sprite.
        Play.Run("drag corf controll", "wait 1.2", "drag watermelon_ht1 corf_h", "drag cuong1 corf_h", "wait 32.5");
        foreach (string wilted in new[] { "anim_dh dua_hau_thoi", "anim_cc ca_chua_thoi", "anim_ct ca_tim_thoi",
                                          "anim_hh hoa_hong_thoi", "anim_hd huong_duong_thoi", "anim_mt mat_troi_thoi" })
            Assert.True(Play.Saw("sprite " + wilted), wilted);
        Play.Run("wait 1");
        // One second later the loose fruit lies at these fixed positions, checked to 3 decimals.
        Assert.Equal(-3.41, Play.Find("tomato_ht_1").transform.position.x, 3);
        Assert.Equal(-1.4, Play.Find("eggplant_ht1").transform.position.y, 3);
        Assert.Equal(0.46, Play.Find("canh_hoa_1").transform.position.x, 3);
        Assert.Equal("Forest", Application.loadedLevelName);
        Play.Run("wait 1");
        Assert.Equal("Harvest", Application.loadedLevelName);
        // Harvest loads about 2 seconds after the first wilted sprite, and Tong holds the 2 picked
        // pieces.
        Assert.InRange(Play.When("scene Harvest") - Play.When("sprite anim_dh dua_hau_thoi"), 1.99, 2.03);
        Assert.Equal(2, Giodo_controller.Tong);
    }

    [Fact]
    public void AProduceCountsOnceAndOnlyOnceTheBasketIsTaken()
    {
        Play.ToBasket();
        Vector3 home = Play.Find("watermelon_ht1").transform.position;
        // Before the basket is taken the produce must not move from home.
        Play.Run("drag watermelon_ht1 controll");
        Assert.Equal(home, Play.Find("watermelon_ht1").transform.position);
        // The same piece is dropped into the basket twice and must be counted, shown and sounded
        // only once.
        Play.Run("drag corf controll", "wait 1.2", "drag watermelon_ht1 corf_h", "drag watermelon_ht1 corf_h");
        Assert.Equal(1, Giodo_controller.num_dua);
        Assert.Equal(1, Play.Count("show duahau_x1"));
        Assert.Equal(1, Play.Count("sound Music_haiqua"));
    }

    [Fact]
    public void TheGroundStopsOnlyFruitOfItsOwnKind()
    {
        Play.ToBasket();
        Play.Run("drag corf controll", "wait 1.2", "drag tomato_ht_1 ground_cachua",
                 "drag eggplant_ht1 ground_cachua", "drag eggplant_ht2 ground_catim");
        // A tomato on the tomato ground and an eggplant on the eggplant ground stop, with gravity
        // 0 and z turned to 90. An eggplant on the tomato ground keeps gravity 1 and z 0.
        foreach ((string fruit, bool stopped) in new[] { ("tomato_ht_1", true), ("eggplant_ht1", false), ("eggplant_ht2", true) })
        {
            GameObject body = Play.Find(fruit);
            Assert.Equal(stopped ? 0f : 1f, body.GetComponent<Rigidbody2D>().gravityScale);
            Assert.Equal(stopped ? 90.0 : 0.0, body.transform.localRotation.eulerAngles.z, 3);
        }
    }
}
