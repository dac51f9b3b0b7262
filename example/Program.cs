/*
 * Parses the arguments as invariant-culture floats, pairs them into five points, and prints
 * InverseBilerp's two coordinates.
 */
using System.Globalization;
using Stride.Core.Mathematics;

var n = System.Array.ConvertAll(args, s => float.Parse(s, CultureInfo.InvariantCulture));
Vector2 at(int i) => new Vector2(n[2 * i], n[2 * i + 1]);
var r = Bilerp.Bilerp.InverseBilerp(at(0), at(1), at(2), at(3), at(4));
System.Console.WriteLine($"{r.X}, {r.Y}");
