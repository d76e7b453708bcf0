// Stand-in for the native classes of the native KdTree assembly that the TypeMath<T> wrapper binds
// to: the generic TypeMath`1, with its methods at the metadata tokens that the wrapper resolves,
// and one concrete subclass over float. The runtime stand-in registers them under their native
// image, namespace and names.
namespace NativeIl2Cpp.KdTree
{
    using System;
    using System.Runtime.CompilerServices;

    public class TypeMath<T>
    {
        [Token(0x600008D)]
        protected TypeMath()
        {
        }

        public virtual T MinValue { [Token(0x6000082)] get => throw Abstract(); }

        public virtual T MaxValue { [Token(0x6000083)] get => throw Abstract(); }

        public virtual T Zero { [Token(0x6000086)] get => throw Abstract(); }

        public virtual T NegativeInfinity { [Token(0x6000087)] get => throw Abstract(); }

        public virtual T PositiveInfinity { [Token(0x6000088)] get => throw Abstract(); }

        [Token(0x600007F)]
        public virtual int Compare(T a, T b) => throw Abstract();

        [Token(0x6000080)]
        public virtual bool AreEqual(T a, T b) => throw Abstract();

        /// <summary>
        /// False when the lengths differ, else compares element by element.
        /// </summary>
        [Token(0x6000081)]
        public virtual bool AreEqual(T[] a, T[] b)
        {
            if (a.Length != b.Length)
            {
                return false;
            }
            for (var i = 0; i < a.Length; i++)
            {
                if (!AreEqual(a[i], b[i]))
                {
                    return false;
                }
            }
            return true;
        }

        [Token(0x6000084)]
        public T Min(T a, T b) => Compare(a, b) < 0 ? a : b;

        [Token(0x6000085)]
        public T Max(T a, T b) => Compare(a, b) > 0 ? a : b;

        [Token(0x6000089)]
        public virtual T Add(T a, T b) => throw Abstract();

        [Token(0x600008A)]
        public virtual T Subtract(T a, T b) => throw Abstract();

        [Token(0x600008B)]
        public virtual T Multiply(T a, T b) => throw Abstract();

        [Token(0x600008C)]
        public virtual T DistanceSquaredBetweenPoints(T[] a, T[] b) => throw Abstract();

        private static MissingMethodException Abstract([CallerMemberName] string member = null) =>
            new($"{member} is abstract on TypeMath`1");
    }

    public class FloatMath : TypeMath<float>
    {
        public override float MinValue => float.MinValue;

        public override float MaxValue => float.MaxValue;

        public override float Zero => 0;

        public override float NegativeInfinity => float.NegativeInfinity;

        public override float PositiveInfinity => float.PositiveInfinity;

        public override int Compare(float a, float b) => a.CompareTo(b);

        public override bool AreEqual(float a, float b) => a == b;

        public override float Add(float a, float b) => a + b;

        public override float Subtract(float a, float b) => a - b;

        public override float Multiply(float a, float b) => a * b;

        /// <summary>
        /// The sum over a's dimensions of (a[i] - b[i])².
        /// </summary>
        public override float DistanceSquaredBetweenPoints(float[] a, float[] b)
        {
            var sum = 0f;
            for (var i = 0; i < a.Length; i++)
            {
                sum += (a[i] - b[i]) * (a[i] - b[i]);
            }
            return sum;
        }
    }
}
