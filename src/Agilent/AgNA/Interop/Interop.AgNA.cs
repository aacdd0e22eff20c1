/*
 * Declares COM interfaces for a network analyzer driver: a caller opens a session through IAgNA
 * with Initialize, reaches its System object, and from there takes a FormattedIO488 for instrument
 * I/O, ending with Close.
 */
namespace Agilent.AgNA.Interop {
    /// <summary>
    /// ComImport with this GUID and an IUnknown layout binds the declaration to an existing COM
    /// vtable, so the order of members here must follow that vtable.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("B1D8700A-FB99-4DCD-AF00-95168DE29CAA")]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAgNA : Ivi.Driver.Interop.IIviDriver {

        /// <summary>
        /// ResourceName and OptionString marshal as BSTRs, and OptionString is optional so callers
        /// may omit it.
        /// </summary>
        void Initialize([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ResourceName, [global::System.Runtime.InteropServices.InAttribute()] bool IdQuery, [global::System.Runtime.InteropServices.InAttribute()] bool Reset, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string OptionString);
        
        void Close();

        /// <summary>
        /// The getter hands back a COM interface pointer to the driver's system object.
        /// </summary>
        Agilent.AgNA.Interop.IAgNASystem System {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("4D413B79-A96C-432A-B489-31D6D3F99C60")]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAgNASystem {
        /// <summary>
        /// The FormattedIO488 type comes from the VISA COM library and is returned as an interface
        /// pointer.
        /// </summary>
        Ivi.Visa.Interop.FormattedIO488 IO {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
