// Stand-in for VL.CoreLib's VL.Lib.Mathematics.Vector2Nodes, which NuGet does not serve.
using Stride.Core.Mathematics;

namespace VL.Lib.Mathematics;

public static class Vector2Nodes
{
    public static float Cross(ref Vector2 u, ref Vector2 v)
    {
        return u.X * v.Y - u.Y * v.X;
    }
}
