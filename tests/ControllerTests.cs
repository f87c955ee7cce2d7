/*
 * Checks the Controller through Scene.Frame, comparing the status text after scripted frames of
 * input and collisions.
 */
using Xunit;

public class ControllerTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test starts with a fresh Scene; objects
    /// from older scenes stay in GameObject's static list, which is why tag lookups take the
    /// newest.
    /// </summary>
    readonly Scene scene = new();

    [Fact]
    public void RollsWhereItFaces()
    {
        scene.Frame("up right");
        scene.Frame("right");
        Assert.StartsWith("ball at (0.3, 0, 1.9) ", scene.Frame("up"));
        Assert.StartsWith("ball at (0, 0, 1) ", scene.Frame("down"));
    }

    [Fact]
    public void JumpsOncePerLanding()
    {
        // A second press without a landing leaves the velocity at (0, 4, 0).
        Assert.Contains("moving (0, 4, 0)", scene.Frame("space"));
        Assert.Contains("moving (0, 4, 0)", scene.Frame("space"));
    }

    [Fact]
    public void GroundBouncesPuffsAndRestoresTheJump()
    {
        scene.Frame("up space");
        Assert.Contains("(0, 4, 0), cloud at (0, 0, 0) False", scene.Frame("barrier"));
        Assert.Contains("(0, 12, 0), cloud at (0, 0, 1) True", scene.Frame("ground"));
        Assert.Contains("(0, 16, 0)", scene.Frame("space"));
    }

    [Fact]
    public void BasketTakesTheBarrierUntilTheGround()
    {
        Assert.EndsWith("barrier False, confetti True", scene.Frame("basket"));
        Assert.Contains("barrier True", scene.Frame("ground"));
    }
}
