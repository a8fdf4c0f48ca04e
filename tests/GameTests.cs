using System.Linq;
using Xunit;
using static Player;

public class GameTests
{
    [Fact]
    public void PlayThenEasyPlacesThePlayerAtLevelOne()
    {
        string[] shown = Play("tap Main Camera/Buttons_script/play", "tap Main Camera/Buttons_script/easy", "get FPSController/Transform/position");
        Assert.Equal(new[] { "Scene main", "Scene leveSelection", "Scene Game Sean" }, shown.Where(l => l.StartsWith("Scene ")));
        Assert.Equal("(-231.9, 264.2, -967.8)", shown.Last());
    }
}
