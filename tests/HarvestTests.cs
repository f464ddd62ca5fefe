/*
 * Checks the Harvest scene: the rating chosen from Giodo_controller.Tong, the per-kind counts, the
 * replay button's corner place, and replay going back to Title.
 */
using UnityEngine;
using Xunit;

public class HarvestTests
{
    [Fact]
    public void HarvestRatesTheTotalShowsEachCountAndReplayGoesBackToTitle()
    {
        Play.ToBasket();
        Play.Run("drag corf controll", "wait 1.2");
        // The first ten Produce entries are 3 watermelons, 4 tomatoes and 3 eggplants, which give
        // the counts 3, 4 and 3 below and a total of 10, rated creat.
        for (int i = 0; i < 10; i++) Play.Run("drag " + Play.Produce[i] + " corf_h");
        Play.Run("wait 35");
        Assert.Equal("Harvest", Application.loadedLevelName);
        Assert.NotNull(Play.Find("creat"));
        Assert.Null(Play.Find("bad"));
        foreach (string count in new[] { "txtDua 3", "txtCachua 4", "txtCatim 3", "txtMattroi 0", "txtHoahong 0", "txtHuongduong 0" })
            Assert.True(Play.Saw("text " + count), count);
        Vector3 corner = Camera.main.ViewportToWorldPoint(new Vector2(0, 1));
        Transform replay = Play.Find("btn_replay").transform;
        Assert.Equal(corner.x + 1, replay.position.x, 3);
        Assert.Equal(corner.y - 1, replay.position.y, 3);
        Play.Run("click btn_replay", "wait 2");
        Assert.InRange(Play.When("scene Title") - Play.When("sound music_btn"), 0.99, 1.03);
        Assert.Equal("Title", Application.loadedLevelName);
        // The trace holds one BGM(Clone) sound across the whole run, so going back to Title
        // started no second copy.
        Assert.Equal(1, Play.Count("sound BGM(Clone)"));
    }

    [Fact]
    public void TheRatingFollowsTheTotalAtItsEdges()
    {
        // Totals 21, 10 and 9 sit on the edges between ratings. Each case restarts the game and
        // loads Harvest straight away with Tong set.
        foreach ((int total, string rating) in new[] { (21, "perfect"), (10, "creat"), (9, "bad") })
        {
            Play.Start();
            Giodo_controller.Tong = total;
            Engine.Load("Harvest");
            Play.Run("wait 1");
            foreach (string shown in new[] { "perfect", "creat", "bad" })
                Assert.Equal(shown == rating, Play.Find(shown) != null);
            Assert.Equal(rating == "perfect", Play.Saw("sound music_cuoi"));
            Assert.Equal(rating == "bad", Play.Find("lip_sad") != null);
            Assert.Equal(rating != "bad", Play.Find("lip_smile") != null);
        }
    }
}
