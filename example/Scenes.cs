// The scene builders: each makes the objects a scene's scripts look up, hand on, play, drag or
// click, with the components the scripts call, and sets their fields as the inspector would. Art is
// a blank placeholder: a SpriteRenderer with no sprite. Positions put every drop target where its
// item is dragged and keep other colliders apart.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder runs inside Engine.LoadPending while building is set, so traced setters stay silent
/// and no Awake runs until the builder returns. Every field set here is therefore in place before
/// any script's Awake or Start sees it.
/// </summary>
public static class Scenes
{
    /// <summary>The items of Select, left to right, in the order the hints ask for them.</summary>
    public static readonly string[] SelectItems =
    {
        "car_turtle", "corf", "shovel", "jar", "gloves", "flower_seeds_1", "flower_seeds_2",
        "flower_seeds_3", "watermelon_seeds", "eggplant_seeds", "tomato_seeds", "fertilizer_2",
    };

    /// <summary>
    /// The builders go into a dictionary keyed by scene name, so registering again replaces them.
    /// Engine.Reset clears the dictionary, so Register must follow Reset and come before the first
    /// Load, as Game.Start does.
    /// </summary>
    public static void Register()
    {
        Engine.Register("Title", Title);
        Engine.Register("Select", Select);
        Engine.Register("Forest", Forest);
        Engine.Register("Harvest", Harvest);
    }

    static void Title()
    {
        Music();
        Sounds("music_btn");
        // With the camera's defaults there are 720 / 16 = 45 pixels per unit, so the button at (0,
        // -2) is pressed at screen point (640, 270) and hit within its 0.5 radius.
        GameObject play = Collide(Obj("btn_play", 0f, -2f));
        play.AddComponent<click_btn>();
        play.AddComponent<hieuung_button>();
        GameObject sound = Collide(Art(Obj("btn_music")));
        sound.AddComponent<Music_Controller>();
        marginTopRight pin = sound.AddComponent<marginTopRight>();
        pin.marginTop = 1f;
        pin.marginRight = 1f;
        sound.AddComponent<hieuung_button>();
    }

    static void Select()
    {
        Music();
        Sounds("music_btn", "Music_laydovat", "Music_chimkeu");
        // The car at (0, -3) keeps an enabled collider, while the items above start with theirs
        // disabled, so Hit can find the car but none of the items until a script enables them.
        GameObject car = Collide(Art(Obj("car_turtle_h", 0f, -3f)));
        select_controller control = car.AddComponent<select_controller>();
        Obj("star").AddComponent<Star_select>();
        var held = new List<GameObject>();
        var notes = new List<GameObject>();
        var items = new List<GameObject>();
        for (int i = 0; i < SelectItems.Length; i++)
        {
            string item = SelectItems[i];
            // Item i sits at x = -11 + 2i, from -11 for car_turtle to 11 for fertilizer_2.
            // Neighbours are 2 apart, more than the 1 that two 0.5 radii need to touch.
            GameObject go = Collide(Art(Obj(item, -11f + 2f * i, 4f)), false);
            go.AddComponent<lb_drag>();
            items.Add(go);
            // The car itself shows the first item; the fertilizer's held object and hint have
            // names of their own.
            if (i > 0) held.Add(Hidden(item == "fertilizer_2" ? "fertilizer_h" : item + "_h"));
            notes.Add(Hidden(item == "fertilizer_2" ? "note_fertilizer_1" : "note_" + item));
        }
        // Inactive, so at load it is neither awakened nor hittable.
        GameObject go_btn = Collide(Obj("btn_go", 10f, -6f, active: false));
        go_btn.AddComponent<click_btn>();
        go_btn.AddComponent<hieuung_button>();
        held.Add(go_btn);
        control.NV = held.ToArray();
        control.note = notes.ToArray();
        control.collider = items.ToArray();
        control.color = new[] { car };
    }

    static void Forest()
    {
        Music();
        Sounds("Music_laydovat", "Music_xoico", "Music_daoho", "Music_caylon1", "Music_caylon2", "Music_caylon3",
               "Music_batsau1", "Music_batsau2", "Music_batsau3", "Music_batsau4", "Music_batsau5",
               "Music_raqua", "Music_qualon1", "Music_qualon2", "Music_haiqua");
        GameObject girl = Collide(Obj("controll", 10f, -1f));
        Forest_controller dc = girl.AddComponent<Forest_controller>();
        Obj("star").AddComponent<Star_Forest>();
        // The order of every later nv.Add sets NV indexes: girl_df_c 0, tay 1, pit_all 2, the six
        // plants 3 to 8, jar_h, corf_h and bugs_all 9 to 11, mua 12, and the hidden list from 13.
        // Keep this order when inserting.
        var nv = new List<GameObject> { Obj("girl_df_c"), Obj("tay") };
        var colliders = new List<GameObject>();
        var plants = new List<GameObject>();
        int produced = 0;

        // The tools in the car.
        GameObject car = Obj("car_turtle", -10f, -6f);
        // Tools are children of the car at (-10, -6), so they land at world x -10, -8.8, -7.6 and
        // -6.4 and take collider indexes 0 to 3.
        string[] tools = { "gloves", "shovel", "jar", "corf" };
        for (int i = 0; i < tools.Length; i++)
        {
            GameObject tool = Collide(Art(Obj(tools[i], 1.2f * i, 0f, car)), false);
            tool.AddComponent<lb_drag>();
            colliders.Add(tool);
        }

        // The fertilizer and the seeds, at home on the left.
        Seed<fertilizer_controller>("fertilizer", 1.2f);
        Seed<watermelon_controller>("watermelon_seeds", 0f);
        Seed<tomato_controller>("tomato_seeds", -1.2f);
        Seed<eggplant_controller>("eggplant_seeds", -2.4f);
        Seed<flower_controller_1>("flower_seeds_1", -3.6f);
        Seed<flower_controller_3>("flower_seeds_3", -4.8f);
        Seed<flower_controller_2>("flower_seeds_2", -6f);

        // The pits, where the fertilizer snaps to.
        GameObject pits = Hidden("pit_all");
        nv.Add(pits);
        float[,] spots = { { 1.69f, -3.31f }, { 2.99f, -5.1f }, { 4.05f, -6.779f }, { -2.24f, -3.32f }, { -1.62f, -5.11f }, { -1.03f, -6.83f } };
        for (int i = 0; i < 6; i++) colliders.Add(Collide(Obj("pit_" + (i + 1), spots[i, 0], spots[i, 1], pits)));

        // Art only, with no collider.
        Art(Obj("grass_1", 0f, 0f, Obj("co1", 0.5f, -1.2f)));
        Art(Obj("grass_1", 0f, 0f, Obj("co2", -3f, -0.5f)));
        Art(Obj("grass_1", 0f, 0f, Obj("co3", -2f, -2.5f)));
        Obj("May");
        GameObject stars = Obj("Sao_all");
        for (int i = 1; i <= 6; i++) Hidden("sao_" + i, stars);

        // The plants, each with its produce.
        GameObject melons = Plant("Dua", "anim_dh", "dua", null);
        foreach (string name in Names("watermelon_ht", 1, 3)) Produce(name, melons);
        GameObject tomatoes = Plant("Cachua", "anim_cc", "cachua", "cc_3");
        foreach (string name in Names("tomato_ht_", 1, 4)) Produce(name, tomatoes, "cachua");
        GameObject eggplants = Plant("Catim", "anim_ct", "catim", "ct_3");
        foreach (string name in Names("eggplant_ht", 1, 4)) Produce(name, eggplants, "catim");
        GameObject roses = Plant("Hoahong", "anim_hh", "hoahong", "hh_3");
        // Rose stems are numbered from 0 (cuong_hh_0 to 3), while their flower children are
        // numbered from 1.
        for (int i = 0; i < 4; i++)
            Art(Obj("canh_hoa_" + (i + 1), 0f, 0f, Obj("hoa_h_ht_" + (i + 1), 0f, 0f, Produce("cuong_hh_" + i, roses))));
        GameObject sunflowers = Plant("Hoahuongduong", "anim_hd", "huongduong", null);
        foreach (string name in Names("cuong_hd_", 1, 3)) Produce(name, sunflowers);
        GameObject suns = Plant("Hoamattroi", "anim_mt", "mattroi", null);
        foreach (string name in Names("cuong", 1, 3)) Produce(name, suns);

        // The jar in the girl's arms, the basket, the bugs, the bird and the places it flies to.
        GameObject jar = Collide(Obj("jar_h", 8f, 0.5f, Obj("a"), false), false);
        GameObject basket = Collide(Obj("corf_h", 8f, -2.5f, active: false));
        basket.AddComponent<Giodo_controller>();
        GameObject bugs = Hidden("bugs_all");
        nv.AddRange(new[] { jar, basket, bugs });
        colliders.Add(jar);
        // Bugs 1 to 6 lie at y 6.8 from x -4 in 1.6 steps and bugs 7 to 11 at y 5.6 from x -3.2.
        // The nearest cross pair, bug 1 to bug 7, is √2.08 ≈ 1.44 apart, so none touch. Only bug 1
        // has an enabled collider, and it gets neither a colliders slot nor a Go_1.
        for (int n = 1; n <= 11; n++)
        {
            float x = n <= 6 ? -4f + 1.6f * (n - 1) : -3.2f + 1.6f * (n - 7), y = n <= 6 ? 6.8f : 5.6f;
            GameObject bug = Collide(Obj("bugs" + n, x, y, bugs), n == 1);
            if (n == 1) continue;
            colliders.Add(bug);
            Obj("Target", 0f, 0f, Obj("Go_" + n, x, y));
        }
        Obj("Target", 0f, 0f, Obj("Back", jar.transform.position.x, jar.transform.position.y));
        Obj("Target", 0f, 0f, Obj("Back_complete", 11f, 3f));
        // Its collider is disabled, and SimpleAI2D has no Player yet, so the bird stays at (11,
        // 5).
        GameObject bird = Collide(Art(Obj("bird_fly_batsau", 11f, 5f)), false);
        bird.AddComponent<bird_vc>();
        bird.AddComponent<SimpleAI2D>();
        bird.AddComponent<Animator>();
        bird.AddComponent<lb_drag>();
        colliders.Add(bird);

        GameObject rain = Hidden("mua");
        rain.AddComponent<ParticleSystem>();
        rain.AddComponent<Renderer>();
        ParticleSort sort = rain.AddComponent<ParticleSort>();
        sort.LayerName = "a4";
        sort.Order = 5;
        nv.Add(rain);
        // These ground colliders are enabled but never enter the colliders array.
        Collide(Obj("ground_cachua", -3.15f, -2.8f)).AddComponent<Roi_cachua>();
        Collide(Obj("ground_catim", -2.25f, -1.6f)).AddComponent<Roi_catim>();

        string[] hidden = { "gloves_h1", "gloves_h2", "shovel_h", "tau_om", "anim_weeding", "anim_stuff", "time_1", "1", "2" };
        // The 72 hidden names fill NV indexes 13 to 84, in this order: 9 singles, mt1–7,
        // hat_fertilizer_1–6, a_dat1–6, three Seeds_, Seeds_h1–3, cloud_complete_1–6,
        // bugs1_h–bugs11_h, then the 21 produce marks.
        nv.AddRange(hidden.Concat(Names("mt", 1, 7)).Concat(Names("hat_fertilizer_", 1, 6)).Concat(Names("a_dat", 1, 6))
            .Concat(new[] { "Seeds_d", "Seeds_cc", "Seeds_ct" }).Concat(Names("Seeds_h", 1, 3))
            .Concat(Names("cloud_complete_", 1, 6)).Concat(Names("bugs", 1, 11).Select(n => n + "_h"))
            .Concat(Names("duahau_x", 1, 3)).Concat(Names("cachua_x", 1, 4)).Concat(Names("catim_x", 1, 4))
            .Concat(Names("hoahong_x", 1, 4)).Concat(Names("huongduong_x", 1, 3)).Concat(Names("hoamt_x", 1, 3))
            .Select(n => Hidden(n)));
        string[] notes = { "gloves", "shovel", "fertilizer_1", "watermelon_seeds", "tomato_seeds", "eggplant_seeds",
                           "flower_seeds_1", "flower_seeds_3", "flower_seeds_2", "jar", "corf" };
        dc.note = notes.Select(n => Hidden("note_" + n)).ToArray();
        dc.NV = nv.ToArray();
        dc.collider = colliders.ToArray();
        dc.Sprite_new = plants.ToArray();
        // These sprites are named only and are not scene objects.
        dc.dua_hau_thoi = new Sprite("dua_hau_thoi");
        dc.ca_chua_thoi = new Sprite("ca_chua_thoi");
        dc.ca_tim_thoi = new Sprite("ca_tim_thoi");
        dc.hoa_hong_thoi = new Sprite("hoa_hong_thoi");
        dc.mat_troi_thoi = new Sprite("mat_troi_thoi");
        dc.huong_duong_thoi = new Sprite("huong_duong_thoi");

        // The new() constraint is what lets AddComponent<T> build the controller.
        void Seed<T>(string name, float y) where T : Component, new()
        {
            GameObject seed = Collide(Art(Obj(name, -13f, y)), false);
            seed.AddComponent<T>();
            seed.AddComponent<Lb_hatgiong>().times = 1f;
            seed.AddComponent<Animator>();
            colliders.Add(seed);
        }

        // The plant's hidden animated object, tagged with its kind, and what holds its produce.
        GameObject Plant(string plant, string anim, string tag, string holder)
        {
            GameObject grown = Art(Obj(anim, 0f, 0f, Obj(plant), false));
            grown.tag = tag;
            grown.AddComponent<Animator>();
            nv.Add(grown);
            plants.Add(grown);
            return holder == null ? grown : Obj(holder, 0f, 0f, grown);
        }

        // The 21 produce lie in two rows above the garden.
        GameObject Produce(string name, GameObject holder, string tag = "Untagged")
        {
            // Counts across every Plant's produce, so k runs from 0 to 20. For example, k = 11,
            // the first rose stem, wraps to x -12 on the lower row at y 2.8. All holders sit at
            // the origin, so these local points are world points.
            int k = produced++;
            GameObject item = Collide(Art(Obj(name, -12f + 2f * (k % 11), k < 11 ? 4f : 2.8f, holder)), false);
            item.tag = tag;
            item.AddComponent<lb_drag>();
            // Only the tagged produce, the tomatoes and eggplants, get a Rigidbody2D.
            if (tag != "Untagged") item.AddComponent<Rigidbody2D>();
            colliders.Add(item);
            return item;
        }
    }

    static void Harvest()
    {
        Music();
        Sounds("music_btn");
        Obj("rating").AddComponent<check_lv>();
        GameObject complete = Obj("Complete");
        foreach (string name in new[] { "perfect", "creat", "bad" }) Hidden(name, complete);
        GameObject a = Obj("a");
        Obj("lip_smile", 0f, 0f, a);
        Hidden("lip_sad", a);
        // Being inactive, it is skipped by the load's Awake pass, so its play-on-awake sound waits
        // until it is shown.
        Hidden("music_cuoi", a).AddComponent<AudioSource>().playOnAwake = true;
        string[] texts = { "txtDua", "txtCachua", "txtCatim", "txtMattroi", "txtHoahong", "txtHuongduong" };
        foreach (string name in texts)
        {
            GameObject text = Obj(name);
            text.AddComponent<Text>();
            text.AddComponent<num_product>();
        }
        GameObject replay = Obj("btn_replay");
        click_btn click = replay.AddComponent<click_btn>();
        // btn_replay has no collider, so a press there hits nothing. Replay runs only because
        // Game.Click invokes this Button's onClick.
        replay.AddComponent<Button>().onClick.AddListener(click.btnReplay_Click);
        marginTopLeft pin = replay.AddComponent<marginTopLeft>();
        pin.marginTop = 1f;
        pin.marginLeft = 1f;
    }

    /// <summary>The background music: its Awake makes the BGM from this prefab where none survived.</summary>
    static void Music()
    {
        // Taken out of the world by Engine.Prefab, so it gets no Awake at load and LoadPending
        // cannot destroy it. It is only reachable through music_bg.
        GameObject bgm = Obj("BGM");
        bgm.tag = "BGM";
        bgm.AddComponent<AudioSource>().playOnAwake = true;
        Engine.Prefab(bgm);
        Obj("music").AddComponent<music>().music_bg = bgm;
    }

    static void Sounds(params string[] names)
    {
        // Each sound is its own object with playOnAwake left false, so it stays silent until a
        // script calls Play.
        foreach (string name in names) Obj(name).AddComponent<AudioSource>();
    }

    /// <summary>
    /// Both ends are inclusive: Names("mt", 1, 7) gives mt1 to mt7.
    /// </summary>
    static IEnumerable<string> Names(string prefix, int from, int to) =>
        Enumerable.Range(from, to - from + 1).Select(i => prefix + i);

    static GameObject Obj(string name, float x = 0f, float y = 0f, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        // The parent is set before the position, so x and y are relative to the parent.
        go.transform.parent = parent?.transform;
        go.transform.localPosition = new Vector3(x, y);
        go.SetActive(active);
        return go;
    }

    static GameObject Hidden(string name, GameObject parent = null) => Obj(name, 0f, 0f, parent, false);

    static GameObject Art(GameObject go)
    {
        go.AddComponent<SpriteRenderer>();
        return go;
    }

    static GameObject Collide(GameObject go, bool enabled = true)
    {
        // Colliders keep the default 0.5 radius, so two enabled ones touch when their centres are
        // under 1 apart. Passing false keeps an object out of both Hit and Contacts.
        go.AddComponent<Collider2D>().enabled = enabled;
        return go;
    }
}
