// Runs TypeMath<float> over a native FloatMath on two points given on the command line.
using System;
using System.Globalization;
using System.Linq;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using UnityEngine.ProBuilder.KdTree.Math;

// Both points are required; with fewer arguments the usage goes to standard error and the exit
// code is 1, while extra arguments are ignored.
if (args.Length < 2)
{
    Console.Error.WriteLine("usage: example POINT POINT (each a comma-separated list of floats, e.g. 1,2 4,6)");
    return 1;
}
// The invariant culture makes float.Parse read '.' as the decimal point and the output print it,
// on any machine locale.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
// The native FloatMath is made without running a constructor; the calls below reach its overrides
// through the wrapper.
var math = new TypeMath<float>(IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass("Unity.ProBuilder.KdTree.dll", "UnityEngine.ProBuilder.KdTree.Math", "FloatMath")));
// A malformed coordinate makes float.Parse throw.
var a = new Il2CppStructArray<float>(args[0].Split(',').Select(float.Parse).ToArray());
var b = new Il2CppStructArray<float>(args[1].Split(',').Select(float.Parse).ToArray());
Console.WriteLine($"AreEqual {math.AreEqual(a, b)}");
// For 1,2 and 4,6 this prints 25, from 3² + 4².
Console.WriteLine($"DistanceSquaredBetweenPoints {math.DistanceSquaredBetweenPoints(a, b)}");
Console.WriteLine($"MinValue {math.MinValue}");
Console.WriteLine($"MaxValue {math.MaxValue}");
Console.WriteLine($"Zero {math.Zero}");
Console.WriteLine($"NegativeInfinity {math.NegativeInfinity}");
Console.WriteLine($"PositiveInfinity {math.PositiveInfinity}");
return 0;
