/*
 * Declares COM interfaces for import into .NET, so managed code can call COM objects that
 * implement them through runtime-callable wrappers without any managed implementation. Each
 * interface is dual and dispatchable, and the collection interfaces follow one pattern: a Count
 * property, a default indexer taking a VARIANT index, and a restricted enumerator that lets
 * foreach walk the items. Items and collections expose an IMO property returning _ComstubDLL, and
 * IChemLockIMO.Lock takes a LockIMOFlag and a Reserved VARIANT and returns a _ComstubDLL.
 */
namespace WelbeVo
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    using System.Collections;
    
    #pragma warning disable 1591
    
    // Enumerations
    
    public enum LockIMOFlag {
        /// <summary>
        /// The enum is marshaled as its integer value, so these numbers go to Lock unchanged and
        /// must stay equal to the values the COM side expects.
        /// </summary>
        ReadLock = 1,
        WriteLock = 2,
    }
    
    // Interfaces
    
    [Guid("EB4C4221-6670-11D1-9883-0060B03CFD68")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IChemLocKeywords : IEnumerable {
        
        /// <summary>
        /// The getter's BSTR result is converted to a managed string by the interop marshaler.
        /// </summary>
        [DispId(0x60020000)]
        string location {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020000)]
            get;
        }
        
        [DispId(0x60020001)]
        _ComstubDLL IMO {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020001)]
            get;
        }
        
        /// <summary>
        /// DispId -4 is the standard new-enum member; the custom marshaler adapts the COM
        /// IEnumVARIANT to IEnumerator, and "new" hides IEnumerable.GetEnumerator so foreach goes
        /// through this COM call.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariant" +
            "Marshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b" +
            "03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// For a ComImport interface the order of declared members defines the vtable slots, so
        /// inserting or reordering members here shifts every later call onto the wrong slot.
        /// </summary>
        [DispId(0x60020003)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020003)]
            get;
        }
        
        /// <summary>
        /// DispId 0 makes this the default member; Index is marshaled as a VARIANT, so which index
        /// types are accepted is decided by the COM object, not by this declaration.
        /// </summary>
        [DispId(0)]
        IChemLocKeyword this[[In()] [MarshalAs(UnmanagedType.Struct)] object Index] {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
        }
    }
    
    [Guid("A190CCA2-F336-11D3-8670-00D0B7206C0A")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IChemLockIMO {
        
        /// <summary>
        /// Reserved is still marshaled as a VARIANT, so a value must be supplied even if the COM
        /// side ignores it.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        _ComstubDLL Lock([In()] LockIMOFlag flag, [In()] [MarshalAs(UnmanagedType.Struct)] object Reserved);
    }
    
    [Guid("EB4C4223-6670-11D1-9883-0060B03CFD68")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IChemParamDesc : IEnumerable {
        
        [DispId(0x60020000)]
        string location {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020000)]
            get;
        }
        
        [DispId(0x60020001)]
        string Keyword {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020001)]
            get;
        }
        
        [DispId(0x60020002)]
        _ComstubDLL IMO {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020002)]
            get;
        }
        
        /// <summary>
        /// Same enumerator adaptation as in IChemLocKeywords; this one yields items through the COM
        /// IEnumVARIANT.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariant" +
            "Marshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b" +
            "03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Each DispId here belongs to this interface's own type library entry, so values differing
        /// from IChemLocKeywords' Count are expected and must not be unified.
        /// </summary>
        [DispId(0x60020004)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020004)]
            get;
        }
        
        [DispId(0)]
        IChemParamVal this[[In()] [MarshalAs(UnmanagedType.Struct)] object Index] {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
        }
        
        /// <summary>
        /// Unlike the indexer, which returns an IChemParamVal wrapper, Param returns the raw
        /// VARIANT for the given integer index as an object.
        /// </summary>
        [DispId(0x60020006)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Param([In()] int Index);
        
        [DispId(0x60020007)]
        string Description {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020007)]
            get;
        }
        
        /// <summary>
        /// Declared as int rather than bool, so the raw four-byte value comes back without a
        /// boolean conversion.
        /// </summary>
        [DispId(0x60020008)]
        int IsNumeric {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020008)]
            get;
        }
        
        [DispId(0x60020009)]
        int IsString {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020009)]
            get;
        }
    }
    
    [Guid("EB4C4224-6670-11D1-9883-0060B03CFD68")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IChemParamVal {
        
        [DispId(0x60020000)]
        _ComstubDLL IMO {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020000)]
            get;
        }
        
        /// <summary>
        /// The VARIANT arrives as a boxed managed object whose runtime type follows the VARIANT's
        /// type, while FormattedParameter returns a BSTR string.
        /// </summary>
        [DispId(0x60020001)]
        object UnformattedParameter {
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020001)]
            get;
        }
        
        [DispId(0x60020002)]
        string FormattedParameter {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020002)]
            get;
        }
    }
    
    [Guid("EB4C4220-6670-11D1-9883-0060B03CFD68")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IChemSubStructureTypes : IEnumerable {
        
        /// <summary>
        /// FRestricted hides this member from type library browsers; callers still reach it through
        /// foreach on the interface.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariant" +
            "Marshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b" +
            "03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        [DispId(0x60020001)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020001)]
            get;
        }
        
        /// <summary>
        /// This indexer yields BSTR strings directly, not item interfaces as the other collections
        /// do.
        /// </summary>
        [DispId(0)]
        string this[[In()] [MarshalAs(UnmanagedType.Struct)] object Index] {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
        }
    }
}
