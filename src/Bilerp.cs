/*
 * Recovers the (w, v) bilinear parameters of point p inside quad a, b, c, d, or returns (-1, -1)
 * when no single interior solution exists.
 */
using Stride.Core.Mathematics;
using VL.Lib.Mathematics;

namespace Bilerp;

public static class Bilerp
{
    public static Vector2 InverseBilerp(Vector2 p, Vector2 a, Vector2 b, Vector2 c, Vector2 d)
    {
        var e = b - a;
        var f = d - a;
        var g = a - b + c - d;
        var h = p - a;

        float cross(Vector2 u, Vector2 v)
        {
            return Vector2Nodes.Cross(ref u, ref v);
        }
        // These are the coefficients of k·v² + j·v + l = 0, and i, m, n do the same for w.
        var k = cross(g, f);
        var j = cross(e, f) + cross(h, g);
        var l = cross(h, e);
        var i = cross(e, g);
        var m = cross(e, f) + cross(g, h);
        var n = cross(h, f);

        // v2 and w2 stay 0 in the linear branches, so the second candidate never counts as inside.
        float v, w, v2 = 0, w2 = 0;
        // A near-zero k makes the equation linear in v, and w then follows by projection.
        if (System.Math.Abs(k) < 0.00001)
        {
            v = -l / j;
            w = Vector2.Dot(h - f * v, e + g * v) / (e + g * v).LengthSquared();
        }
        else if (System.Math.Abs(i) < 0.00001)
        {
            w = n / m;
            v = Vector2.Dot(h - e * w, f + g * w) / (f + g * w).LengthSquared();
        }
        else
        {
            var o = j * j - 4 * l * k;
            // A negative discriminant means there is no real root.
            if (o < 0.0)
                return new Vector2(-1);

            o = (float)System.Math.Sqrt(o);
            v = (-j - o) / (2 * k);
            v2 = (-j + o) / (2 * k);
            w = (-m - o) / (2 * i);
            w2 = (-m + o) / (2 * i);
        }

        var inside = v > 0.0 && v < 1.0 && w > 0.0 && w < 1.0;
        var inside2 = v2 > 0.0 && v2 < 1.0 && w2 > 0.0 && w2 < 1.0;
        var r = new Vector2(-1);
        // Bounds are strict and exactly one candidate must lie inside, so points on an edge also
        // give (-1, -1).
        if (inside && !inside2)
            r = new Vector2(w, v);
        if (!inside && inside2)
            r = new Vector2(w2, v2);
        return r;
    }
}
