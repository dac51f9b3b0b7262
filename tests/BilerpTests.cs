/*
 * Checks InverseBilerp by mapping known weights forward through a quad and expecting the same
 * weights back, and checks that the last test's points give (-1, -1).
 */
using Stride.Core.Mathematics;
using Xunit;

public class BilerpTests
{
    static void GivesBack(float w, float v, Vector2 a, Vector2 b, Vector2 c, Vector2 d)
    {
        // Forward bilinear map with corners a at (0,0), b at w=1, d at v=1, and c at w=v=1, since
        // the four terms sum to c there.
        var p = a + w * (b - a) + v * (d - a) + w * v * (a - b + c - d);
        var r = Bilerp.Bilerp.InverseBilerp(p, a, b, c, d);
        Assert.Equal(w, r.X, 3);
        Assert.Equal(v, r.Y, 3);
    }

    [Fact]
    public void FindsWAndVInAGeneralQuad() => GivesBack(0.3f, 0.6f, new(0, 0), new(2, 0), new(3, 2), new(0, 1));

    [Fact]
    public void SolvesTheLinearCases()
    {
        // Here a−b+c−d is (0,0) or has a zero component, e.g. (−1,0) next, so the w·v term drops
        // from a coordinate.
        GivesBack(0.3f, 0.6f, new(0, 0), new(2, 0), new(3, 1), new(1, 1));
        GivesBack(0.3f, 0.6f, new(0, 0), new(2, 0), new(1.5f, 1), new(0.5f, 1));
        GivesBack(0.3f, 0.6f, new(0, 0), new(0, 2), new(1, 2), new(1, 0));
        GivesBack(0.5f, 0.5f, new(0, 0), new(0, 2), new(1, 1.5f), new(1, 0.5f));
    }

    [Fact]
    public void GivesMinusOneWithoutAUniqueInsideAnswer()
    {
        Vector2 a = new(0, 0), b = new(2, 0), c = new(3, 2), d = new(0, 1);
        // (5,5) and (−2,−2) lie outside this quad, so each expects (−1,−1).
        Assert.Equal(new Vector2(-1), Bilerp.Bilerp.InverseBilerp(new(5, 5), a, b, c, d));
        Assert.Equal(new Vector2(-1), Bilerp.Bilerp.InverseBilerp(new(-2, -2), a, b, c, d));
        Assert.Equal(new Vector2(-1), Bilerp.Bilerp.InverseBilerp(new(0.25f, 0.5f), new(-1, 1), new(2, -1), new(-1, 0), new(1, 2)));
    }
}
