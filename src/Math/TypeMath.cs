/*
 * Lets managed code call the virtual members of a generic native class, closed over T, on a native
 * object under IL2CPP. The static constructor first resolves the native class for this T and looks
 * up method handles by metadata token, and every instance member then reads one of those handles.
 * Each call converts this and any array arguments to native pointers, asks the runtime for the
 * override on the object's actual class, and invokes it. It then rethrows any native exception as
 * a managed one and converts the returned pointer to a bool or T. Instances either allocate and
 * construct a new native object or wrap an existing pointer.
 */
namespace UnityEngine.ProBuilder.KdTree.Math
{
    using System;
    using System.Runtime.CompilerServices;
    using Il2CppInterop.Common.Attributes;
    using Il2CppInterop.Runtime;
    using Il2CppInterop.Runtime.InteropTypes.Arrays;

    [Serializable]
    public class TypeMath<T> : Il2CppSystem.Object
    {
        /// <summary>
        /// Method handles are set once in the static constructor and shared by every instance of
        /// the same closed type TypeMath&lt;T&gt;; nothing else writes them.
        /// </summary>
        private static readonly nint NativeMethodInfoPtr_Compare_Public_Abstract_Virtual_New_Int32_T_T_0;
        private static readonly nint NativeMethodInfoPtr_AreEqual_Public_Abstract_Virtual_New_Boolean_T_T_0;
        private static readonly nint NativeMethodInfoPtr_AreEqual_Public_Virtual_New_Boolean_Il2CppArrayBase_1_T_Il2CppArrayBase_1_T_0;
        private static readonly nint NativeMethodInfoPtr_get_MinValue_Public_Abstract_Virtual_New_get_T_0;
        private static readonly nint NativeMethodInfoPtr_get_MaxValue_Public_Abstract_Virtual_New_get_T_0;
        private static readonly nint NativeMethodInfoPtr_Min_Public_Virtual_Final_New_T_T_T_0;
        private static readonly nint NativeMethodInfoPtr_Max_Public_Virtual_Final_New_T_T_T_0;
        private static readonly nint NativeMethodInfoPtr_get_Zero_Public_Abstract_Virtual_New_get_T_0;
        private static readonly nint NativeMethodInfoPtr_get_NegativeInfinity_Public_Abstract_Virtual_New_get_T_0;
        private static readonly nint NativeMethodInfoPtr_get_PositiveInfinity_Public_Abstract_Virtual_New_get_T_0;
        private static readonly nint NativeMethodInfoPtr_Add_Public_Abstract_Virtual_New_T_T_T_0;
        private static readonly nint NativeMethodInfoPtr_Subtract_Public_Abstract_Virtual_New_T_T_T_0;
        private static readonly nint NativeMethodInfoPtr_Multiply_Public_Abstract_Virtual_New_T_T_T_0;
        private static readonly nint NativeMethodInfoPtr_DistanceSquaredBetweenPoints_Public_Abstract_Virtual_New_T_Il2CppArrayBase_1_T_Il2CppArrayBase_1_T_0;
        private static readonly nint NativeMethodInfoPtr__ctor_Protected_Void_0;

        /// <summary>
        /// The language runs this before any member can read the handles above. The class pointer
        /// has to be stored first, because every later lookup is made against it.
        /// </summary>
        static TypeMath()
        {
            // Closes the open one-parameter native class from the named assembly and namespace
            // over the native class already stored for T, then stores the result for this managed
            // closed type. The native class for T therefore has to be registered before this runs,
            // or the generic argument cannot be built.
            Il2CppClassPointerStore<TypeMath<T>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("Unity.ProBuilder.KdTree.dll", "UnityEngine.ProBuilder.KdTree.Math", "TypeMath`1"))).MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[] { Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr)) })).TypeHandle.value);
            // Runs the native class's static initialization so that the type is ready before its
            // methods are looked up or invoked.
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<TypeMath<T>>.NativeClassPtr);
            // Each handle is looked up by token on the closed class rather than the open one, so
            // it refers to the method as it exists for this particular T.
            NativeMethodInfoPtr_Compare_Public_Abstract_Virtual_New_Int32_T_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TypeMath<T>>.NativeClassPtr, 0x600007F);
            NativeMethodInfoPtr_AreEqual_Public_Abstract_Virtual_New_Boolean_T_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TypeMath<T>>.NativeClassPtr, 0x6000080);
            NativeMethodInfoPtr_AreEqual_Public_Virtual_New_Boolean_Il2CppArrayBase_1_T_Il2CppArrayBase_1_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TypeMath<T>>.NativeClassPtr, 0x6000081);
            NativeMethodInfoPtr_get_MinValue_Public_Abstract_Virtual_New_get_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TypeMath<T>>.NativeClassPtr, 0x6000082);
            NativeMethodInfoPtr_get_MaxValue_Public_Abstract_Virtual_New_get_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TypeMath<T>>.NativeClassPtr, 0x6000083);
            NativeMethodInfoPtr_Min_Public_Virtual_Final_New_T_T_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TypeMath<T>>.NativeClassPtr, 0x6000084);
            NativeMethodInfoPtr_Max_Public_Virtual_Final_New_T_T_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TypeMath<T>>.NativeClassPtr, 0x6000085);
            NativeMethodInfoPtr_get_Zero_Public_Abstract_Virtual_New_get_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TypeMath<T>>.NativeClassPtr, 0x6000086);
            NativeMethodInfoPtr_get_NegativeInfinity_Public_Abstract_Virtual_New_get_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TypeMath<T>>.NativeClassPtr, 0x6000087);
            NativeMethodInfoPtr_get_PositiveInfinity_Public_Abstract_Virtual_New_get_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TypeMath<T>>.NativeClassPtr, 0x6000088);
            NativeMethodInfoPtr_Add_Public_Abstract_Virtual_New_T_T_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TypeMath<T>>.NativeClassPtr, 0x6000089);
            NativeMethodInfoPtr_Subtract_Public_Abstract_Virtual_New_T_T_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TypeMath<T>>.NativeClassPtr, 0x600008A);
            NativeMethodInfoPtr_Multiply_Public_Abstract_Virtual_New_T_T_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TypeMath<T>>.NativeClassPtr, 0x600008B);
            NativeMethodInfoPtr_DistanceSquaredBetweenPoints_Public_Abstract_Virtual_New_T_Il2CppArrayBase_1_T_Il2CppArrayBase_1_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TypeMath<T>>.NativeClassPtr, 0x600008C);
            // Only the parameterless constructor uses this handle, and it invokes it directly
            // rather than through a virtual lookup.
            NativeMethodInfoPtr__ctor_Protected_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TypeMath<T>>.NativeClassPtr, 0x600008D);
        }

        /// <summary>
        /// Compares two arrays by calling the native method as overridden by this object's actual
        /// class. Both arrays go into a two-slot argument block, in parameter order, as native
        /// object pointers.
        /// </summary>
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0x12A458, XrefRangeEnd = 0x12A459, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        [CallerCount(0)]
        public virtual unsafe bool AreEqual(Il2CppArrayBase<T> a, Il2CppArrayBase<T> b)
        {
            System.IntPtr exception;
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            // Stack storage is enough because the native call reads the argument block only while
            // it runs.
            System.IntPtr* args = stackalloc System.IntPtr[2];
            args[0] = IL2CPP.Il2CppObjectBaseToPtr(a);
            args[1] = IL2CPP.Il2CppObjectBaseToPtr(b);
            // Resolving the virtual method on the object, instead of invoking the stored handle
            // directly, lets an override in a native subclass run in place of the base method.
            System.IntPtr result = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_AreEqual_Public_Virtual_New_Boolean_Il2CppArrayBase_1_T_Il2CppArrayBase_1_T_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, out exception);
            // A native exception comes back through the out parameter and is rethrown here as a
            // managed exception, so no result is read after a failure.
            Il2CppException.RaiseExceptionIfNecessary(exception);
            // The runtime returns the boolean boxed as an object, so the result is unboxed before
            // it is read as a bool.
            return *((bool*)IL2CPP.il2cpp_object_unbox(result));
        }

        /// <summary>
        /// Returns the value produced by the native getter of this object's actual class. The other
        /// properties below follow the same steps and differ only in the handle they dispatch
        /// through.
        /// </summary>
        public virtual unsafe T MinValue
        {
            [CallerCount(0)]
            get
            {
                System.IntPtr exception;
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // A null argument block is passed because the getter takes no parameters.
                System.IntPtr* args = null;
                System.IntPtr result = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_get_MinValue_Public_Abstract_Virtual_New_get_T_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, out exception);
                Il2CppException.RaiseExceptionIfNecessary(exception);
                // The result is treated as a boxed object rather than as a field address, so a
                // value-type T is read out of its box and a reference-type T is wrapped as an
                // object.
                return IL2CPP.PointerToValueGeneric<T>(result, false, true);
            }
        }

        /// <summary>
        /// Same dispatch and conversion as MinValue, using the maximum-value getter handle.
        /// </summary>
        public virtual unsafe T MaxValue
        {
            [CallerCount(0)]
            get
            {
                System.IntPtr exception;
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                System.IntPtr* args = null;
                System.IntPtr result = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_get_MaxValue_Public_Abstract_Virtual_New_get_T_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, out exception);
                Il2CppException.RaiseExceptionIfNecessary(exception);
                return IL2CPP.PointerToValueGeneric<T>(result, false, true);
            }
        }

        /// <summary>
        /// Same dispatch and conversion as MinValue, using the zero getter handle.
        /// </summary>
        public virtual unsafe T Zero
        {
            [CallerCount(0)]
            get
            {
                System.IntPtr exception;
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                System.IntPtr* args = null;
                System.IntPtr result = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_get_Zero_Public_Abstract_Virtual_New_get_T_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, out exception);
                Il2CppException.RaiseExceptionIfNecessary(exception);
                return IL2CPP.PointerToValueGeneric<T>(result, false, true);
            }
        }

        /// <summary>
        /// Same dispatch and conversion as MinValue, using the negative-infinity getter handle.
        /// </summary>
        public virtual unsafe T NegativeInfinity
        {
            [CallerCount(0)]
            get
            {
                System.IntPtr exception;
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                System.IntPtr* args = null;
                System.IntPtr result = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_get_NegativeInfinity_Public_Abstract_Virtual_New_get_T_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, out exception);
                Il2CppException.RaiseExceptionIfNecessary(exception);
                return IL2CPP.PointerToValueGeneric<T>(result, false, true);
            }
        }

        /// <summary>
        /// Same dispatch and conversion as MinValue, using the positive-infinity getter handle.
        /// </summary>
        public virtual unsafe T PositiveInfinity
        {
            [CallerCount(0)]
            get
            {
                System.IntPtr exception;
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                System.IntPtr* args = null;
                System.IntPtr result = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_get_PositiveInfinity_Public_Abstract_Virtual_New_get_T_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, out exception);
                Il2CppException.RaiseExceptionIfNecessary(exception);
                return IL2CPP.PointerToValueGeneric<T>(result, false, true);
            }
        }

        /// <summary>
        /// Computes a T from two point arrays through the native override. Arguments are passed as
        /// in AreEqual and the result is converted as in the property getters, so a value-type
        /// result arrives boxed and is read from the box.
        /// </summary>
        [CallerCount(0)]
        public virtual unsafe T DistanceSquaredBetweenPoints(Il2CppArrayBase<T> a, Il2CppArrayBase<T> b)
        {
            System.IntPtr exception;
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            System.IntPtr* args = stackalloc System.IntPtr[2];
            args[0] = IL2CPP.Il2CppObjectBaseToPtr(a);
            args[1] = IL2CPP.Il2CppObjectBaseToPtr(b);
            System.IntPtr result = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_DistanceSquaredBetweenPoints_Public_Abstract_Virtual_New_T_Il2CppArrayBase_1_T_Il2CppArrayBase_1_T_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, out exception);
            Il2CppException.RaiseExceptionIfNecessary(exception);
            return IL2CPP.PointerToValueGeneric<T>(result, false, true);
        }

        /// <summary>
        /// Allocates a new native object of the closed class and hands its pointer to the wrapping
        /// constructor before any constructor logic runs. Only then is the native constructor run
        /// on that object.
        /// </summary>
        [CachedScanResults(RefRangeStart = 0xC3, RefRangeEnd = 0xB1C, XrefRangeStart = 0xC3, XrefRangeEnd = 0xB1C, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        [CallerCount(0xA59)]
        public unsafe TypeMath()
            : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<TypeMath<T>>.NativeClassPtr))
        {
            System.IntPtr exception;
            System.IntPtr* args = null;
            // The constructor handle is invoked directly, without a virtual lookup, so the
            // constructor runs as declared on this class.
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Protected_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, out exception);
            // A native constructor failure is rethrown here, after the native object has already
            // been allocated and wrapped.
            Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        /// <summary>
        /// Wraps an existing native object pointer without allocating or running any constructor;
        /// the base class stores the pointer that every member later converts back for native
        /// calls.
        /// </summary>
        public TypeMath(System.IntPtr pointer)
            : base(pointer)
        {
        }
    }
}
