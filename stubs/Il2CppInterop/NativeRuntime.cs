// Stand-in for the game's native IL2CPP runtime, which these machines lack. Each native class is
// a .NET type, and its class handle (which also serves as its type handle) is a handle to that
// type. Objects live in unmanaged memory in IL2CPP's layout: the class at offset 0, the monitor,
// then a boxed value's bytes, an array's [bounds][length][elements], or, for any other object, a
// handle to the .NET object that plays it.
namespace NativeIl2Cpp
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using NativeIl2Cpp.KdTree;

    /// <summary>
    /// The metadata token of a native method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class TokenAttribute(int token) : Attribute
    {
        public int Token { get; } = token;
    }

    public static unsafe class NativeRuntime
    {
        public const BindingFlags Instance = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        private static readonly (string Image, string Namespace, Type Class)[] Images =
        {
            ("mscorlib.dll", "System", typeof(float)),
            ("mscorlib.dll", "System", typeof(bool)),
            ("mscorlib.dll", "System", typeof(Type)),
            ("Unity.ProBuilder.KdTree.dll", "UnityEngine.ProBuilder.KdTree.Math", typeof(TypeMath<>)),
            ("Unity.ProBuilder.KdTree.dll", "UnityEngine.ProBuilder.KdTree.Math", typeof(FloatMath)),
        };

        private static readonly Dictionary<object, nint> Handles = new();

        /// <summary>
        /// The class of the given image, namespace and name, or 0 when the image holds none.
        /// </summary>
        public static nint GetClass(string image, string ns, string name) =>
            Handle(Images.FirstOrDefault(c => c.Image == image && c.Namespace == ns && c.Class.Name == name).Class);

        /// <summary>
        /// One lasting handle for each .NET object (a class, a method or an object's player); 0 for null.
        /// </summary>
        public static nint Handle(object target)
        {
            if (target == null)
            {
                return 0;
            }
            if (!Handles.TryGetValue(target, out var handle))
            {
                Handles[target] = handle = GCHandle.ToIntPtr(GCHandle.Alloc(target));
            }
            return handle;
        }

        public static object Target(nint handle) => handle == 0 ? null : GCHandle.FromIntPtr(handle).Target;

        public static Type TypeOf(nint klass) => (Type)Target(klass);

        public static nint NewArray(nint elementClass, int length)
        {
            var element = TypeOf(elementClass);
            var array = New(element.MakeArrayType(), 2 * sizeof(nint) + length * (element.IsValueType ? Buffer.ByteLength(Array.CreateInstance(element, 1)) : sizeof(nint)));
            ((nint*)array)[3] = length;
            return array;
        }

        /// <summary>
        /// Copies a .NET value into native memory: null as 0, an array, a boxed value, or an object.
        /// </summary>
        public static nint ToNative(object value)
        {
            if (value == null)
            {
                return 0;
            }
            var type = value.GetType();
            if (value is Array array)
            {
                var native = NewArray(Handle(type.GetElementType()), array.Length);
                if (type.GetElementType().IsValueType)
                {
                    Bytes(array).CopyTo(At(native + 4 * sizeof(nint), Buffer.ByteLength(array)));
                }
                else
                {
                    for (var i = 0; i < array.Length; i++)
                    {
                        ((nint*)native)[4 + i] = ToNative(array.GetValue(i));
                    }
                }
                return native;
            }
            if (!type.IsValueType)
            {
                var native = New(type, sizeof(nint));
                ((nint*)native)[2] = Handle(value);
                return native;
            }
            var one = Array.CreateInstance(type, 1);
            one.SetValue(value, 0);
            var box = New(type, Buffer.ByteLength(one));
            Bytes(one).CopyTo(At(box + 2 * sizeof(nint), Buffer.ByteLength(one)));
            return box;
        }

        /// <summary>
        /// Reads a native object, array or boxed value back as a .NET value; 0 gives null.
        /// </summary>
        public static object ToManaged(nint native)
        {
            if (native == 0)
            {
                return null;
            }
            var type = TypeOf(*(nint*)native);
            if (!type.IsArray)
            {
                return type.IsValueType ? Read(native + 2 * sizeof(nint), type) : Target(((nint*)native)[2]);
            }
            var array = Array.CreateInstance(type.GetElementType(), (int)((nint*)native)[3]);
            if (type.GetElementType().IsValueType)
            {
                At(native + 4 * sizeof(nint), Buffer.ByteLength(array)).CopyTo(Bytes(array));
            }
            else
            {
                for (var i = 0; i < array.Length; i++)
                {
                    array.SetValue(ToManaged(((nint*)native)[4 + i]), i);
                }
            }
            return array;
        }

        /// <summary>
        /// Reads a value of the given value type stored at the pointer.
        /// </summary>
        public static object Read(nint at, Type type)
        {
            var one = Array.CreateInstance(type, 1);
            At(at, Buffer.ByteLength(one)).CopyTo(Bytes(one));
            return one.GetValue(0);
        }

        private static nint New(Type type, int payload)
        {
            var native = Marshal.AllocHGlobal(2 * sizeof(nint) + payload);
            At(native, 2 * sizeof(nint) + payload).Clear();
            *(nint*)native = Handle(type);
            return native;
        }

        private static Span<byte> Bytes(Array array) =>
            MemoryMarshal.CreateSpan(ref MemoryMarshal.GetArrayDataReference(array), Buffer.ByteLength(array));

        private static Span<byte> At(nint native, int length) => new((void*)native, length);
    }
}
