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

    [Fact]
    public void HowToPlayOpensFromTheTitleAndTurnsItsPage()
    {
        Play("H", "Space");
        Assert.Equal("HowToPlay", host.Scene);
        Assert.Equal("how2", host.Find("HowToPlay").GetComponent<SpriteRenderer>().sprite.name);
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
}
