using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example from its start with the host's commands, and reads the trace.</summary>
static class Play
{
    public static readonly string[] Produce =
    {
        "watermelon_ht1", "watermelon_ht2", "watermelon_ht3", "tomato_ht_1", "tomato_ht_2", "tomato_ht_3",
        "tomato_ht_4", "eggplant_ht1", "eggplant_ht2", "eggplant_ht3", "eggplant_ht4", "cuong_hh_0",
        "cuong_hh_1", "cuong_hh_2", "cuong_hh_3", "cuong_hd_1", "cuong_hd_2", "cuong_hd_3", "cuong1",
        "cuong2", "cuong3",
    };

    /// <summary>A new game on Title, with the scripts' shared state as a fresh start has it.</summary>
    public static void Start()
    {
        Music_Controller.b_music = true;
        Music_Controller.b_btnMusic_Click = false;
        Lb_hatgiong.check = false;
        Lb_hatgiong.playEni = false;
        Game.Start();
    }

    public static void Run(params string[] commands)
    {
        foreach (string command in commands) Game.Run(command);
    }

    public static void ToSelect()
    {
        Start();
        Run("click btn_play", "wait 2.5");
    }

    public static void ToForest()
    {
        ToSelect();
        foreach (string item in Scenes.SelectItems) Run("drag " + item + " car_turtle_h", "wait 1.2");
        Run("wait 1.5", "click btn_go", "wait 2.5");
    }

    /// <summary>Gloves and shovel taken, weeding done, the fertilizer's hint shown.</summary>
    public static void ToFertilizer()
    {
        ToForest();
        Run("drag gloves controll", "wait 1.2", "drag shovel controll", "wait 40");
    }

    public static void ToPlanting()
    {
        ToFertilizer();
        for (int pit = 1; pit <= 6; pit++) Run("drag fertilizer pit_" + pit, "wait 1.1");
        Run("wait 16");
    }

    public static void ToJar()
    {
        ToPlanting();
        Run("drag watermelon_seeds pit_3", "wait 2.5", "drag tomato_seeds pit_2", "wait 2.5",
            "drag eggplant_seeds pit_1", "wait 2.5", "drag flower_seeds_1 pit_6", "wait 2.5",
            "drag flower_seeds_3 pit_5", "wait 2.5", "drag flower_seeds_2 pit_4", "wait 58");
    }

    /// <summary>The bugs caught, the fruit grown, the basket's hint shown.</summary>
    public static void ToBasket()
    {
        ToJar();
        Run("drag jar controll", "wait 1.5", "drag bird_fly_batsau bugs1", "wait 70");
    }

    /// <summary>The trace lines without their time.</summary>
    public static List<string> Seen() => Engine.Trace.Select(line => line.Substring(line.IndexOf(' ') + 1)).ToList();

    public static bool Saw(string what) => Seen().Contains(what);

    public static int Count(string what) => Seen().Count(line => line == what);

    /// <summary>The time of the last line showing this, or -1.</summary>
    public static double When(string what)
    {
        string line = Engine.Trace.LastOrDefault(l => l.Substring(l.IndexOf(' ') + 1) == what);
        return line == null ? -1 : double.Parse(line.Substring(0, line.IndexOf(' ')), CultureInfo.InvariantCulture);
    }

    public static GameObject Find(string name) => GameObject.Find(name);
}
