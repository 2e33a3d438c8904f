using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections.Generic;

namespace NORSANEX.CSharp.Runtime.InteropServices.Marshalers
{
    /// <summary>
    /// Marshals a managed string into a NativeInfo block that holds the length in characters, the
    /// length in bytes, a pointer to the encoded bytes and a Converted flag; subclasses supply only
    /// the encoding.
    /// </summary>
    public abstract class GenericStringMarshaler : ICustomMarshaler
    {
        /// Dictionary used for storing allocated native memory
        private Dictionary<IntPtr, NativeInfo> _NativePointers;
        
        public GenericStringMarshaler()
        {
            _NativePointers = new Dictionary<IntPtr, NativeInfo>();
        }

        // ICustomMarshaler interface functions
        void ICustomMarshaler.CleanUpManagedData(object o)
        {
        }
        
        /// <summary>
        /// Frees the NativeInfo block and its data buffer recorded in _NativePointers and drops the entry.
        /// </summary>
        void ICustomMarshaler.CleanUpNativeData(IntPtr p)
        {
            NativeInfo info;
            if (p != IntPtr.Zero && _NativePointers.TryGetValue(p, out info))
            {
                _NativePointers.Remove(p);
                if (info.Data != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(info.Data);
                }
                Marshal.FreeHGlobal(p);
            }
        }
        
        int ICustomMarshaler.GetNativeDataSize()
        {
            // A return of zero indicates the marshaled value is a pointer rather than a block of
            // known size.
            return 0;
        }
        
        //! @return The pointer to the native data
        IntPtr ICustomMarshaler.MarshalManagedToNative(object o)
        {
            // ensure we're only handling strings
            string stringToMarshal = o as string;
            
            // Any value other than a string, null included, is passed to native code as a null
            // pointer.
            if (stringToMarshal == null)
            {
                return IntPtr.Zero;
            }
            
            NativeInfo info;                            // store the size of the string in info.StringLength
            Int32 stringLength = stringToMarshal.Length;
            // The byte count comes from the encoding and not the character count, for example
            // "héllo" is 5 characters but 6 bytes in UTF-8 and 10 in UTF-16; no terminator is
            // added.
            Int32 dataLength = Encoding.GetByteCount(stringToMarshal);
            IntPtr stringData = Marshal.AllocHGlobal(dataLength);// allocate our buffer based on the encoded size

            // Convert the string to Encoding
            // Copy the translated string to the buffer
            Byte[] stringBytes = Encoding.GetBytes(stringToMarshal);
            Marshal.Copy(stringBytes, 0, stringData, dataLength);

            info.StringLength = stringLength;
            info.DataLength = dataLength;
            info.Data = stringData;
            // A block built here holds bytes in the subclass encoding, so it is marked as converted
            // and read back in that encoding.
            info.Converted = true;
 
            // allocate the memory for the NativeInfo
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(info));
            Marshal.StructureToPtr(info, ptr, false);
            
            // Add throws if the same pointer is already a key, which can happen only when native
            // memory is reused at an address still recorded here.
            _NativePointers.Add(ptr, info);
            
            return ptr;
        }

        //! @return The managed object
        Object ICustomMarshaler.MarshalNativeToManaged(IntPtr p)
        {
            if (p == IntPtr.Zero)
            {
                return null;
            }
                        
            // The pointer must point to a NativeInfo layout, because only the fields are read from
            // it.
            NativeInfo info = (NativeInfo)Marshal.PtrToStructure(p, typeof(NativeInfo));
            
            // return null for a null data pointer
            if (info.Data == IntPtr.Zero)
            {
                return null;
            }
            
            // strings with 0 length are returned as empty strings
            if (info.StringLength == 0 || info.DataLength == 0)
            {
                // A zero length in either field gives an empty string even when a data pointer is
                // set.
                return "";
            }
            
            if (!_NativePointers.ContainsKey(p))
            {
                _NativePointers.Add(p, info);
            }
    
            Byte[] byteData = new Byte[info.DataLength];
            Marshal.Copy(info.Data, byteData, 0, info.DataLength);

            // Only blocks flagged as converted use the subclass encoding; every other block is
            // read as UTF-8.
            if (info.Converted)
            {
                return Encoding.GetString(byteData);
            }
            
            System.Text.Encoding enc = global::System.Text.Encoding.UTF8;
            return enc.GetString(byteData);
        }
        
        /// can be overriden to use ASCII / UTF-8 encoding
        public abstract Encoding Encoding { get; }
    }
    
    /// <summary>Controls marshaling of ASCII strings - only useful on strings with no filename/preview usage</summary>
    public class ASCIIStringMarshaler : GenericStringMarshaler
    {
        private static ASCIIStringMarshaler _Instance;
        private Encoding _Encoding;
        /// <summary>
        /// The cookie is ignored, and one instance per encoding is created lazily without a lock,
        /// so two threads could each create an instance.
        /// </summary>
        public static ASCIIStringMarshaler GetInstance(string cookie)
        {
            if (_Instance == null)
            {
                _Instance = new ASCIIStringMarshaler();
            }
            
            return _Instance;
        }
        
        /// ASCII encoding
        public override System.Text.Encoding Encoding
        {
            get
            {
                if (_Encoding == null) 
                {
                    _Encoding = new ASCIIEncoding();
                }
                
                return _Encoding;
            }
        }
    }
    
    /// <summary>Controls marshaling of UTF16/unicode strings - only useful on strings with no filename/preview usage</summary>
    public class UTF16StringMarshaler : GenericStringMarshaler
    {
        private static UTF16StringMarshaler _Instance;
        private Encoding _Encoding;
        public static ICustomMarshaler GetInstance(string cookie)
        {
            if (_Instance == null)
            {
                _Instance = new UTF16StringMarshaler();
            }
            
            return _Instance;
        }
        
        /// UTF-16 encoding
        public override System.Text.Encoding Encoding
        {
            get
            {
                if (_Encoding == null) 
                {
                    _Encoding = new UnicodeEncoding();
                }
                
                return _Encoding;
            }
        }
    }

    /// <summary>Control marshaling of UTF32 strings - only useful on strings with no filename/preview usage</summary>
    public class UTF32StringMarshaler : GenericStringMarshaler
    {
        private static UTF32StringMarshaler _Instance;
        private Encoding _Encoding;
        public static UTF32StringMarshaler GetInstance(string cookie)
        {
            if (_Instance == null)
            {
                _Instance = new UTF32StringMarshaler();
            }
            
            return _Instance;
        }
        
        /// UTF-32 encoding
        public override System.Text.Encoding Encoding
        {
            get
            {
                if (_Encoding == null) 
                {
                    _Encoding = new UTF32Encoding();
                }
                
                return _Encoding;
            }
        }
    }
    
    /// <summary>Controls marshaling of UTF7 strings - only useful on strings with no filename/preview usage</summary>
    public class UTF7StringMarshaler : GenericStringMarshaler
    {
        private static UTF7StringMarshaler _Instance;
        private Encoding _Encoding;
        public static UTF7StringMarshaler GetInstance(string cookie)
        {
            if (_Instance == null)
            {
                _Instance = new UTF7StringMarshaler();
            }
            
            return _Instance;
        }
        
        /// UTF-7 encoding
        public override System.Text.Encoding Encoding
        {
            get
            {
                if (_Encoding == null) 
                {
                    _Encoding = new UTF7Encoding();
                }
                
                return _Encoding;
            }
        }
    }
    
    /// <summary>Controls marshaling of UTF8 strings - only useful on strings with no filename/preview usage</summary>
    public class UTF8StringMarshaler : GenericStringMarshaler
    {
        private static UTF8StringMarshaler _Instance;
        private Encoding _Encoding;
        public static UTF8StringMarshaler GetInstance(string cookie)
        {
            if (_Instance == null)
            {
                _Instance = new UTF8StringMarshaler();
            }
            
            return _Instance;
        }
        
        /// UTF-8 encoding
        public override System.Text.Encoding Encoding
        {
            get
            {
                if (_Encoding == null) 
                {
                    _Encoding = new UTF8Encoding();
                }
                
                return _Encoding;
            }
        }

    }
}
