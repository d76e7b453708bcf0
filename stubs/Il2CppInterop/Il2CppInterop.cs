// Replacement for the members of the Il2CppInterop library (Common and Runtime) that the wrapper
// calls. The library is not served here; its il2cpp_* calls into the game's native runtime run on
// the managed stand-in in NativeRuntime.cs.
namespace Il2CppInterop.Common.Attributes
{
    using System;

    /// <summary>
    /// Scan results that the interop generator records on a member; nothing reads them at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class CachedScanResultsAttribute : Attribute
    {
        public int RefRangeStart;
        public int RefRangeEnd;
        public int XrefRangeStart;
        public int XrefRangeEnd;
        public long MetadataInitTokenRva;
        public long MetadataInitFlagRva;
    }

    /// <summary>
    /// How many native callers the interop generator found for a member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class CallerCountAttribute(int count) : Attribute
    {
        public int Count { get; } = count;
    }
}

namespace Il2CppInterop.Runtime.InteropTypes
{
    using System;

    /// <summary>
    /// A managed wrapper over a native object.
    /// </summary>
    public class Il2CppObjectBase(IntPtr pointer)
    {
        public IntPtr Pointer { get; } = pointer;
    }
}

namespace Il2CppInterop.Runtime.InteropTypes.Arrays
{
    using System;
    using NativeIl2Cpp;

    public abstract class Il2CppArrayBase<T>(IntPtr pointer) : Il2CppObjectBase(pointer);

    /// <summary>
    /// A native array holding a copy of the given values.
    /// </summary>
    public class Il2CppStructArray<T>(T[] array) : Il2CppArrayBase<T>(NativeRuntime.ToNative(array))
        where T : unmanaged;

    /// <summary>
    /// A native array of the native objects behind the given wrappers.
    /// </summary>
    public unsafe class Il2CppReferenceArray<T> : Il2CppArrayBase<T>
        where T : Il2CppObjectBase
    {
        public Il2CppReferenceArray(T[] array)
            : base(NativeRuntime.NewArray(Il2CppClassPointerStore<T>.NativeClassPtr, array.Length))
        {
            for (var i = 0; i < array.Length; i++)
            {
                ((IntPtr*)Pointer)[4 + i] = IL2CPP.Il2CppObjectBaseToPtr(array[i]);
            }
        }
    }
}

namespace Il2CppInterop.Runtime
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using Il2CppInterop.Runtime.InteropTypes;
    using NativeIl2Cpp;

    public static unsafe class IL2CPP
    {
        public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className) =>
            NativeRuntime.GetClass(assemblyName, namespaze, className);

        public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token) =>
            NativeRuntime.Handle(NativeRuntime.TypeOf(clazz).GetMembers(NativeRuntime.Instance).OfType<MethodBase>()
                .FirstOrDefault(m => m.GetCustomAttribute<TokenAttribute>()?.Token == token));

        public static IntPtr il2cpp_class_get_type(IntPtr klass) => klass;

        public static IntPtr il2cpp_class_from_type(IntPtr type) => type;

        public static void il2cpp_runtime_class_init(IntPtr klass) =>
            RuntimeHelpers.RunClassConstructor(NativeRuntime.TypeOf(klass).TypeHandle);

        /// <summary>
        /// A new native object of the class, with no constructor run.
        /// </summary>
        public static IntPtr il2cpp_object_new(IntPtr klass) =>
            NativeRuntime.ToNative(RuntimeHelpers.GetUninitializedObject(NativeRuntime.TypeOf(klass)));

        /// <summary>
        /// The method that the object's own class runs for the given one: its override, if any.
        /// </summary>
        public static IntPtr il2cpp_object_get_virtual_method(IntPtr obj, IntPtr method)
        {
            var definition = ((MethodInfo)NativeRuntime.Target(method)).GetBaseDefinition();
            return NativeRuntime.Handle(NativeRuntime.TypeOf(*(IntPtr*)obj).GetMethods(NativeRuntime.Instance)
                .First(m => m.GetBaseDefinition() == definition));
        }

        /// <summary>
        /// Calls the method on the native object. Each argument is a pointer to a value, or an
        /// object or array pointer; the result comes back boxed. A native exception comes back in
        /// exception, with 0 as result.
        /// </summary>
        public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, out IntPtr exc)
        {
            var callee = (MethodBase)NativeRuntime.Target(method);
            var parameters = callee.GetParameters();
            var arguments = new object[parameters.Length];
            for (var i = 0; i < parameters.Length; i++)
            {
                var type = parameters[i].ParameterType;
                arguments[i] = type.IsValueType ? NativeRuntime.Read((IntPtr)param[i], type) : NativeRuntime.ToManaged((IntPtr)param[i]);
            }
            exc = IntPtr.Zero;
            try
            {
                return NativeRuntime.ToNative(callee.Invoke(NativeRuntime.ToManaged(obj), arguments));
            }
            catch (TargetInvocationException e)
            {
                exc = NativeRuntime.ToNative(e.InnerException);
                return IntPtr.Zero;
            }
        }

        public static IntPtr il2cpp_object_unbox(IntPtr obj) => obj + 2 * IntPtr.Size;

        public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj) => obj?.Pointer ?? IntPtr.Zero;

        public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj)
        {
            var pointer = Il2CppObjectBaseToPtr(obj);
            return pointer != IntPtr.Zero ? pointer : throw new NullReferenceException();
        }

        /// <summary>
        /// Reads a T from a native pointer: a value type from a boxed value (or from the field the
        /// pointer addresses), a wrapper type as a new wrapper over the object.
        /// </summary>
        public static T PointerToValueGeneric<T>(IntPtr pointer, bool isFieldPointer, bool valueTypeWouldBeBoxed)
        {
            if (typeof(T).IsValueType)
            {
                return Unsafe.Read<T>((void*)(valueTypeWouldBeBoxed && !isFieldPointer ? il2cpp_object_unbox(pointer) : pointer));
            }
            pointer = isFieldPointer ? *(IntPtr*)pointer : pointer;
            return pointer == IntPtr.Zero ? default : (T)Activator.CreateInstance(typeof(T), pointer);
        }
    }

    /// <summary>
    /// The native class of T. T's static constructor runs first, so a wrapper fills its own entry;
    /// a primitive or an Il2CppSystem type gets its class from mscorlib.dll. Else it stays 0.
    /// </summary>
    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;

        static Il2CppClassPointerStore()
        {
            RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
            if (typeof(T).IsPrimitive || typeof(T).Namespace == "Il2CppSystem")
            {
                NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System", typeof(T).Name);
            }
        }
    }

    /// <summary>
    /// A native exception rethrown in managed code, with the native exception's type and message.
    /// </summary>
    public class Il2CppException(IntPtr exception)
        : Exception(NativeRuntime.ToManaged(exception) is Exception e ? $"{e.GetType().FullName}: {e.Message}" : null)
    {
        public static void RaiseExceptionIfNecessary(IntPtr returnedException)
        {
            if (returnedException != IntPtr.Zero)
            {
                throw new Il2CppException(returnedException);
            }
        }
    }
}
