/*
 * Plays the game through a Host the way a player types: each Play argument is one Type call, so
 * "30 RightArrow" is thirty frames holding the arrow and "" is one frame with no key. Helpers read
 * objects back by name from the host, and read the scripts' static fields, such as
 * PlayerMovement.Umidade, directly. Each test gets a new Host on the title scene; the first Space
 * there loads Planet, whose objects start in the frame after.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, so every test is in this one class and none runs in parallel.
public class GameTests
{
    readonly Host host = new Host();

    void Play(params string[] lines)
    {
        foreach (var line in lines)
        {
            host.Type(line);
        }
    }

    _scrBiome Biome(int i) => host.Find("Biome" + i).GetComponent<_scrBiome>();

    float ScaleX(string name) => host.Find(name).transform.localScale.x;

    SpriteRenderer Renderer(string name) => host.Find(name).GetComponent<SpriteRenderer>();

    float Volume(int theme) => host.Find("Music" + theme).GetComponent<AudioSource>().volume;

    bool Burning() => host.Find("Fire").GetComponent<ParticleSystem>().isPlaying;

    // The cloud's humidity after one step from the given value over the tile under the cloud.
    float Fed(float humidity)
    {
        // One frame with no key held, so no rain spends the value before it is read back.
        PlayerMovement.Umidade = humidity;
        Play("");
        return PlayerMovement.Umidade;
    }

    [Fact]
    public void TitleResetsTheGameAndSpaceStartsIt()
    {
        // Nonzero, so the asserts below show the title's first frame setting them back to zero.
        _scrGameOver.gameOver = 130;
        _scrGameOver.gameOverA = 255;
        _scrSky.day = 2;
        _scrSky.hour = 3;
        _scrGameOverButtons.PressButtom = 1;
        Play("E");
        Assert.Equal("Tittle", host.Scene);
        Assert.Equal(new float[] { 0, 0, 0, 0, 0 }, new[] { _scrGameOver.gameOver, _scrGameOver.gameOverA, _scrSky.day, _scrSky.hour, _scrGameOverButtons.PressButtom });
        Play("Space");
        Assert.Equal("Planet", host.Scene);
    }

    [Fact]
    public void HowToPlayTurnsThreePagesThenReturnsToTheTitle()
    {
        // H loads HowToPlay at the end of its frame; its objects start in the empty frame after.
        Play("H", "");
        Assert.Equal("how1", Renderer("HowToPlay").sprite.name);
        Play("Space");
        Assert.Equal("how2", Renderer("HowToPlay").sprite.name);
        // The empty frame is needed: GetKeyDown needs the key not held in the frame before, so two
        // Space lines in a row count as one press.
        Play("", "Space");
        Assert.Equal("how3", Renderer("HowToPlay").sprite.name);
        Play("", "Space");
        Assert.Equal("Tittle", host.Scene);
    }

    [Fact]
    public void ArrowsTurnThePlanetAndReleasingStopsIt()
    {
        Play("Space", "RightArrow");
        var planet = host.Find("Planet").GetComponent<Rigidbody2D>();
        Assert.Equal(-4, planet.angularVelocity);
        // Thirty-one frames of -4 would give -124; the speed is expected to stop at -100.
        Play("30 RightArrow");
        Assert.Equal(-100, planet.angularVelocity);
        Play("");
        Assert.Equal(0, planet.angularVelocity);
        Play("LeftArrow");
        Assert.Equal(4, planet.angularVelocity);
    }

    [Fact]
    public void RainSpendsTheCloudsHumidityDownToZero()
    {
        // The second Space is still held from the first, so it is not a new press on the planet.
        Play("Space", "Space");
        Assert.Equal(50, PlayerMovement.Umidade);
        Assert.Equal(0.5f, ScaleX("CloudBar"));
        Play("103 RightArrow");
        float before = PlayerMovement.Umidade;
        Play("Space");
        Assert.Equal(before - 1, PlayerMovement.Umidade);
        Play("200 Space");
        Assert.Equal(0, PlayerMovement.Umidade);
        Play("Space");
        Assert.Equal(0, PlayerMovement.Umidade);
        Assert.Equal(0, ScaleX("CloudBar"));
    }

    [Fact]
    public void BiomesShowTheirSpritesAndFeedTheCloud()
    {
        Play("Space", "");
        Assert.Equal(new[] { "Biome1", "Biome2", "Biome3", "Biome4" }, Enumerable.Range(1, 4).Select(i => Biome(i).GetComponent<SpriteRenderer>().sprite.name));
        Assert.Equal(51, PlayerMovement.Umidade);
        Play("20");
        Assert.Equal(60, PlayerMovement.Umidade);
        // The tile under the cloud follows the planet's rotation in Host.Contacts, so each block
        // of arrow frames feeds the cloud from another tile.
        Play("58 RightArrow");
        Assert.Equal(new[] { 52, 60.5f, 100 }, new[] { Fed(50), Fed(60), Fed(100) });
        Play("45 RightArrow");
        Assert.Equal(50, Fed(50));
        Play("60 RightArrow");
        Assert.Equal(new[] { 51f, 60 }, new[] { Fed(50), Fed(60) });
    }

    [Fact]
    public void BiomeBarShowsTheHumidityOfTheTileUnderTheCloud()
    {
        Play("Space", "");
        Assert.InRange(ScaleX("BiomeBar"), 10, 99);
        Assert.Equal((int)ScaleX("BiomeBar"), ScaleX("BiomeBar"));
        Assert.Equal(Biome(1).Umidade, ScaleX("BiomeBar"));
        Play("58 RightArrow");
        Assert.Equal(Biome(2).Umidade, ScaleX("BiomeBar"));
    }

    [Fact]
    public void MusicFadesToTheThemeOfTheBiomeUnderTheCloud()
    {
        Play("Space", "2");
        Assert.Equal(2, _scrMusic.BiomaMusic);
        Assert.Equal(0.01f, Volume(2));
        Play("58 RightArrow");
        Assert.Equal(2, _scrMusic.BiomaMusic);
        Play("45 RightArrow");
        Assert.Equal(3, _scrMusic.BiomaMusic);
        Play("45 RightArrow", "60");
        Assert.Equal(4, _scrMusic.BiomaMusic);
        Assert.Equal(new[] { 0, 0, 0.5f }, new[] { Volume(2), Volume(3), Volume(4) });
    }

    [Fact]
    public void SkyMovesDownHourlyInThePlanetsFrameAndWrapsAfterADay()
    {
        Play("Space", "40");
        // After 40 frames hour is 1, so the distance is 18 - 1 * 5.2 = 12.8, straight above the
        // unturned planet.
        Assert.Equal(1, _scrSky.hour, 3);
        Assert.Equal(12.8f, host.Find("Sky").transform.position.y, 3);
        Play("30 RightArrow", "", "");
        // The distance turned by the planet's angle: at 90 degrees it would give x = -distance and
        // y = 0.
        float distance = 18 - _scrSky.hour * 5.2f, angle = host.Find("Planet").GetComponent<Rigidbody2D>().rotation * MathF.PI / 180;
        Assert.Equal(-distance * MathF.Sin(angle), host.Find("Sky").transform.position.x, 3);
        Assert.Equal(distance * MathF.Cos(angle), host.Find("Sky").transform.position.y, 3);
        Play("2100");
        Assert.Equal(1, _scrSky.day);
        Assert.InRange(_scrSky.hour, -2, 0);
    }

    [Fact]
    public void RainAnimationRunsAtTwo()
    {
        Play("Space", "");
        Assert.Equal(2, host.Find("Rain").GetComponent<Animator>().GetFloat("rain"));
    }

    [Fact]
    public void RainOnTheFireBurnsItOutAtThreeASecond()
    {
        Play("Space", "200");
        Assert.True(Burning());
        // Still burning after 166 rain frames and out after the 167th: 3.34 seconds at 0.02 a
        // frame.
        Play("166 Space");
        Assert.True(Burning());
        Play("Space");
        Assert.False(Burning());
    }

    [Fact]
    public void FlamesSwayRiseAndGoAwayAfter31Steps()
    {
        Play("Space", "");
        Assert.Equal(0.04f, host.Find("Flame").transform.position.x);
        Assert.Equal(0.04f, host.Find("RisingFlame").transform.position.x);
        Assert.Equal(0.1f, host.Find("RisingFlame").transform.position.y);
        Play("6");
        Assert.InRange(host.Find("Flame").transform.position.x, -0.85f, 0.85f);
        Assert.InRange(host.Find("RisingFlame").transform.position.x, -0.2f, 0.2f);
        Play("23");
        Assert.NotNull(host.Find("Flame"));
        Assert.NotNull(host.Find("RisingFlame"));
        // After the load, 1 + 6 + 23 = 30 frames keep both flames; the 31st destroys them and Host
        // drops them at its end.
        Play("");
        Assert.Null(host.Find("Flame"));
        Assert.Null(host.Find("RisingFlame"));
    }

    [Fact]
    public void GameOverFadesInItsButtonsThenReturnsToTheTitle()
    {
        Play("Space", "G", "");
        Assert.Equal(5, Renderer("GameOver").color.a);
        Play("60", "Space");
        Assert.Equal(255, Renderer("GameOver").color.a);
        Assert.Equal(191, Renderer("GameOverFade").color.a);
        Assert.Equal(0, Renderer("GameOverButtons").color.a);
        Assert.Equal(0, Renderer("Transition").color.a);
        Play("60");
        Assert.Equal(20, Renderer("GameOverButtons").color.a);
        Play("Space", "50");
        Assert.Equal(250, Renderer("Transition").color.a);
        // Scenes change only at the end of a frame, so the title comes after this one.
        Play("");
        Assert.Equal("Tittle", host.Scene);
    }
}
