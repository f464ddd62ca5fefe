/*
 * Checks the Select scene: the items must go into car_turtle_h in the order of Scenes.SelectItems.
 * An item out of turn, or one dropped on the wrong target, stays at home.
 */
using UnityEngine;
using Xunit;

public class SelectTests
{
    [Fact]
    public void ItemsGoIntoTheCarInTheHintedOrderThenGoLoadsForest()
    {
        Play.ToSelect();
        Assert.InRange(Play.When("show note_car_turtle") - Play.When("scene Select"), 0.99, 1.03);
        Material car = Play.Find("car_turtle_h").GetComponent<Renderer>().material;
        Assert.Equal(0f, car.color.a);
        for (int i = 0; i < Scenes.SelectItems.Length; i++)
        {
            string item = Scenes.SelectItems[i];
            Play.Run("drag " + item + " car_turtle_h");
            Assert.True(Play.Saw("hide " + item), item);
            // The first item shows no hint; fertilizer_2 shows fertilizer_h rather than
            // fertilizer_2_h.
            if (i > 0) Assert.True(Play.Saw("show " + (item == "fertilizer_2" ? "fertilizer_h" : item + "_h")), item);
            Assert.Equal(i + 1, Play.Count("sound Music_laydovat"));
            Play.Run("wait 1.2");
            if (i + 1 < Scenes.SelectItems.Length)
                Assert.NotNull(Play.Find(i + 1 == 11 ? "note_fertilizer_1" : "note_" + Scenes.SelectItems[i + 1]));
        }
        Play.Run("wait 1");
        Assert.Equal(1f, car.color.a);
        // btn_go shows about 2 seconds after the last item hides, and the chime plays 0.5 seconds
        // after it.
        Assert.InRange(Play.When("show btn_go") - Play.When("hide fertilizer_2"), 1.99, 2.03);
        Assert.InRange(Play.When("sound Music_chimkeu") - Play.When("hide fertilizer_2"), 0.49, 0.53);
        Play.Run("click btn_go", "wait 2");
        // Two button sounds, one each for btn_play and btn_go.
        Assert.Equal(2, Play.Count("sound music_btn"));
        Assert.Equal("Forest", Application.loadedLevelName);
    }

    [Fact]
    public void AnItemOutOfTurnCannotBePicked()
    {
        Play.ToSelect();
        Vector3 home = Play.Find("jar").transform.position;
        // The jar is not the first item in turn, so it must snap back with no hint and no sound.
        Play.Run("drag jar car_turtle_h");
        Assert.Equal(home, Play.Find("jar").transform.position);
        Assert.False(Play.Saw("show jar_h"));
        Assert.False(Play.Saw("sound Music_laydovat"));
    }

    [Fact]
    public void AMissedDropGoesBackHome()
    {
        Play.ToSelect();
        Vector3 home = Play.Find("car_turtle").transform.position;
        // music_btn is not the car, so the drop misses and car_turtle goes home with its note
        // still shown.
        Play.Run("drag car_turtle music_btn");
        Assert.Equal(home, Play.Find("car_turtle").transform.position);
        Assert.NotNull(Play.Find("note_car_turtle"));
        Assert.False(Play.Saw("hide car_turtle"));
    }
}
