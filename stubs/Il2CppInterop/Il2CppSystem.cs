// Replacement for the types of the game's interop mscorlib (Il2CppSystem) that the wrapper calls:
// wrappers over native objects of the runtime stand-in in NativeRuntime.cs.
namespace Il2CppSystem
{
    using System;
    using Il2CppInterop.Runtime.InteropTypes;
    using Il2CppInterop.Runtime.InteropTypes.Arrays;
    using NativeIl2Cpp;

    public class Object(IntPtr pointer) : Il2CppObjectBase(pointer);

    public struct RuntimeTypeHandle
    {
        public IntPtr value;
    }

    /// <summary>
    /// A wrapper over a native System.Type object.
    /// </summary>
    public class Type(IntPtr pointer) : Object(pointer)
    {
        public RuntimeTypeHandle TypeHandle => new() { value = NativeRuntime.Handle(Managed) };

        private System.Type Managed => (System.Type)NativeRuntime.ToManaged(Pointer);

        /// <summary>
        /// The System.Type object of a native type handle; null for 0.
        /// </summary>
        public static Type internal_from_handle(IntPtr handle) =>
            handle == IntPtr.Zero ? null : new Type(NativeRuntime.ToNative(NativeRuntime.TypeOf(handle)));

        public Type MakeGenericType(Il2CppReferenceArray<Type> typeArguments) =>
            new(NativeRuntime.ToNative(Managed.MakeGenericType((System.Type[])NativeRuntime.ToManaged(typeArguments.Pointer))));
    }
}
