/*
 * Tests drive the TypeMath<float> wrapper over native objects: the FloatMath helper makes a native
 * FloatMath, and Point copies coordinates into a native float array. They cover element-wise
 * equality, constants from the subclass, squared distance, the abstract class from the
 * parameterless constructor, and how failures surface.
 */
namespace UnityEngine.ProBuilder.KdTree.Math.Tests
{
    using System;
    using Il2CppInterop.Runtime;
    using Il2CppInterop.Runtime.InteropTypes.Arrays;
    using Xunit;

    public class TypeMathTests
    {
        [Fact]
        public void AreEqualComparesPointsElementByElement()
        {
            var math = FloatMath();
            Assert.True(math.AreEqual(Point(1, 2), Point(1, 2)));
            // The points differ only in their second coordinate.
            Assert.False(math.AreEqual(Point(1, 2), Point(1, 3)));
        }

        [Fact]
        public void ConstantsComeFromTheNativeSubclass()
        {
            var math = FloatMath();
            Assert.Equal(float.MinValue, math.MinValue);
            Assert.Equal(float.MaxValue, math.MaxValue);
            Assert.Equal(0f, math.Zero);
            Assert.Equal(float.NegativeInfinity, math.NegativeInfinity);
            Assert.Equal(float.PositiveInfinity, math.PositiveInfinity);
        }

        [Fact]
        public void DistanceSquaredBetweenPointsSumsSquaredDifferences()
        {
            // (4 - 1)² + (6 - 2)² = 9 + 16 = 25.
            Assert.Equal(25f, FloatMath().DistanceSquaredBetweenPoints(Point(1, 2), Point(4, 6)));
        }

        [Fact]
        public void ParameterlessConstructorMakesTheAbstractNativeClass()
        {
            var math = new TypeMath<float>();
            // Lengths 1 and 2 make the base AreEqual return false before it compares any element,
            // so no abstract member runs.
            Assert.False(math.AreEqual(Point(1), Point(1, 2)));
            // The base getter throws MissingMethodException, which comes back as an
            // Il2CppException carrying its message.
            Assert.Contains("MinValue is abstract", Assert.Throws<Il2CppException>(() => math.MinValue).Message);
        }

        [Fact]
        public void FailuresSurfaceAsManagedExceptions()
        {
            // Indexing the null array throws NullReferenceException inside FloatMath, and its type
            // name reaches the message.
            var error = Assert.Throws<Il2CppException>(() => FloatMath().DistanceSquaredBetweenPoints(Point(1, 2), null));
            Assert.Contains("System.NullReferenceException", error.Message);
            // A wrapper over pointer 0 fails in managed code with NullReferenceException, not
            // Il2CppException.
            Assert.Throws<NullReferenceException>(() => new TypeMath<float>(IntPtr.Zero).AreEqual(Point(1), Point(1)));
            // The runtime registers no double class.
            Assert.Throws<TypeInitializationException>(() => new TypeMath<double>(IntPtr.Zero));
        }

        private static TypeMath<float> FloatMath() =>
            new(IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass("Unity.ProBuilder.KdTree.dll", "UnityEngine.ProBuilder.KdTree.Math", "FloatMath")));

        private static Il2CppArrayBase<float> Point(params float[] coordinates) => new Il2CppStructArray<float>(coordinates);
    }
}
