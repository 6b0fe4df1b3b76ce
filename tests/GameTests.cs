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

    [Fact]
    public void HowToPlayOpensFromTheTitleAndTurnsItsPage()
    {
        Play("H", "Space");
        Assert.Equal("HowToPlay", host.Scene);
        Assert.Equal("how2", host.Find("HowToPlay").GetComponent<SpriteRenderer>().sprite.name);
    }
}
