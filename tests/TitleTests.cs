/*
 * Checks the Title scene: play loads Select after a second, the tagged BGM object survives scene
 * loads without a second copy, the sound button mutes and dims, and the buttons' place and bounce.
 */
using UnityEngine;
using Xunit;

public class TitleTests
{
    [Fact]
    public void PlayClickSoundsThenLoadsSelectOneSecondLaterWithTheSameMusic()
    {
        Play.Start();
        GameObject bgm = GameObject.FindGameObjectWithTag("BGM");
        Play.Run("click btn_play", "wait 2");
        Assert.True(Play.Saw("sound music_btn"));
        Assert.InRange(Play.When("scene Select") - Play.When("sound music_btn"), 0.99, 1.03);
        Assert.Equal("Select", Application.loadedLevelName);
        // The same BGM object must be found after the load, not a new one.
        Assert.Same(bgm, GameObject.FindGameObjectWithTag("BGM"));
        Assert.True(bgm.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void MusicMakesTheBgmOnlyWhereNoneSurvived()
    {
        Play.Start();
        GameObject bgm = GameObject.FindGameObjectWithTag("BGM");
        Assert.Equal(1, Play.Count("sound BGM(Clone)"));
        Engine.Load("Harvest");
        Engine.Load("Title");
        Assert.Same(bgm, GameObject.FindGameObjectWithTag("BGM"));
        Assert.Equal(1, Play.Count("sound BGM(Clone)"));
    }

    [Fact]
    public void SoundButtonMutesAndDimsOverFiveSecondsThenRestores()
    {
        Play.Start();
        Material look = Play.Find("btn_music").GetComponent<Renderer>().material;
        Play.Run("click btn_music", "wait 0.5");
        Assert.Equal(0f, AudioListener.volume);
        // At 0.5 seconds the alpha has only begun to fall, so the dimming is gradual; after 5.1
        // seconds in all it has reached 0.5.
        Assert.InRange(look.color.a, 0.9f, 0.99f);
        Play.Run("wait 4.6");
        Assert.Equal(0.5, look.color.a, 3);
        Play.Run("click btn_music", "wait 5.1");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(1.0, look.color.a, 3);
        // Exactly two volume lines, one per click, so volume is set once and not on every frame.
        Assert.Equal(new[] { "volume 0", "volume 1" }, Play.Seen().FindAll(line => line.StartsWith("volume")));
    }

    [Fact]
    public void SoundButtonStaysTopRightAndButtonsBounceBackToTheirScale()
    {
        Play.Start();
        Play.Run("wait 0.1");
        Vector3 corner = Camera.main.ViewportToWorldPoint(new Vector2(1, 1));
        Transform sound = Play.Find("btn_music").transform;
        Assert.Equal(corner.x - 1, sound.position.x, 3);
        Assert.Equal(corner.y - 1, sound.position.y, 3);

        Transform play = Play.Find("btn_play").transform;
        Play.Run("click btn_play", "click btn_music");
        // Right after the clicks each button has jumped to a smaller scale; 0.3 seconds later both
        // are back at 1.
        Assert.InRange(play.localScale.x, 0.4f, 0.99f);
        Assert.InRange(sound.localScale.x, 0.4f, 0.99f);
        Play.Run("wait 0.3");
        Assert.Equal(1.0, play.localScale.x, 3);
        Assert.Equal(1.0, sound.localScale.y, 3);
    }
}
