using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.AccessControl;

namespace syrolia.SID_Owner
{
    /// <summary>
    ///     changes ownership of a file or directory
    /// </summary>
    public class TokenAdjuster
    {
        #region Native methods and structures

        /// <summary>
        /// Attribute flag placed in the privilege entry's attributes word to switch the privilege
        /// on.
        /// </summary>
        private const int SE_PRIVILEGE_ENABLED = 0x00000002;
        /// <summary>
        /// Access right needed on the token to call AdjustTokenPrivileges.
        /// </summary>
        private const int TOKEN_ADJUST_PRIVILEGES = 32;
        private const int TOKEN_QUERY = 0x00000008;
        private const int TOKEN_ALL_ACCESS = 0x000f01ff;
        private const int PROCESS_QUERY_INFORMATION = 0x00000400;

        /// <summary>
        /// Returns a Win32 error code directly (zero on success) rather than setting the last
        /// error, which is why SetOwner wraps the return value in a Win32Exception.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "SetNamedSecurityInfoW", ExactSpelling = true, CharSet = CharSet.Unicode)]
        private static extern int SetNamedSecurityInfo(string objectName, SE_OBJECT_TYPE objectType,
            SecurityInfos securityInfo, IntPtr sidOwner, IntPtr sidGroup, IntPtr dacl, IntPtr sacl);

        /*
        the text version of a SID is converted to a SID structure
        some conventions/definitions:

         * S-SID_REVISION- S (denotes simple text representation of SID) followed by the SID revision 
         * number-SIDs are always revision level 1, thus S-1
         * S-1-SID_IDENTIFIER_AUTHORITY-SID_IDENTIFIER_AUTHORITY is a string representation
         * of a 48 bit number representing the authority that issued the SID. The commonly used
         * value is 5, which is the base SID for all NT-based systems.
         * S-1-5-SUBAUTHORITY-SUBAUTHORITY Is a series of numbers, each representing a value 
         * in an unsigned 32 bit number, identifying the entity relative to the issuing 
         * authority. This is where local user accounts and local groups are identified.
        */
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool ConvertStringSidToSid(string strSid, out IntPtr ptrSid);

        /// <summary>
        /// Returns non-zero on success, and callers test it against zero.
        /// </summary>
        [DllImport("advapi32", SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int OpenProcessToken(IntPtr ProcessHandle, int DesiredAccess, ref IntPtr TokenHandle);

        [DllImport("kernel32", SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        private static extern bool CloseHandle(IntPtr handle);

        [DllImport("kernel32", SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr LocalFree(IntPtr hMem);

        /// <summary>
        /// Returns non-zero when the call ran, but even then it can succeed only partly, so the
        /// last Win32 error must also be checked to know whether the privilege was really granted.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int AdjustTokenPrivileges(IntPtr TokenHandle, int DisableAllPrivileges, IntPtr NewState,
            int BufferLength, IntPtr PreviousState, ref int ReturnLength);

        /// <summary>
        ///     lookup privilege on a system
        /// </summary>
        /// <param name="lpSystemName" />
        /// <param name="lpName" />
        /// <param name="lpLuid" />
        /// <returns></returns>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        private static extern bool LookupPrivilegeValue(string lpSystemName, string lpName, ref LUID lpLuid);

        /// <summary>
        /// Flat layout of a TOKEN_PRIVILEGES holding one entry: Privileges[0] and [1] are the LUID
        /// low and high parts and Privileges[2] is the attributes word, giving 4 + 12 = 16 bytes.
        /// </summary>
        internal struct TOKEN_PRIVILEGES
        {
            internal int PrivilegeCount;

            /// <summary>
            /// Three ints hold exactly one LUID_AND_ATTRIBUTES, so PrivilegeCount must stay 1.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            internal int[] Privileges;
        }

        /// <summary>
        ///     LUID struct for held LUID values. low-high 64 bit value
        /// </summary>
        internal struct LUID
        {
            /// <summary>
            /// Order matters for marshalling: the low part comes first, as in the native LUID.
            /// </summary>
            internal int LowPart;
            internal int HighPart;
        }

        /*
        ** @struct _LUID_AND_ATTRIBUTES Structure used to hold the LUID_AND_ATTRIBUTES struct from advapi32
        ** @field LUID The LUID struct
        ** @field Attributes DWORD of the attributes
        */
        private struct LUID_AND_ATTRIBUTES
        {
            private LUID Luid;
            private int Attributes;
        }

        /*
        * @struct _PRIVILEGE_SET Structure used to hold the PRIVILEGE_SET struct from ADVAPI32
        * @field PrivilegeCount DWORD for number of privileges
        * @field Control DWORD value
        * @field Privileges Byte array of LUID and Attributes
        */
        private struct _PRIVILEGE_SET
        {
            private int PrivilegeCount;
            private int Control;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            private LUID_AND_ATTRIBUTES[] Privileges;
        }

        #endregion

        #region SetOwner

        /// <summary>
        ///     set owner of a file or directory with privileges
        ///     need "SeTakeOwnershipPrivilege" to work
        /// </summary>
        /// <param name="lpszPrivilege">
        ///     take ownership privilege as string "SeTakeOwnershipPrivilege"
        /// </param>
        /// <param name="bEnablePrivilege">enable the privilege</param>
        /// <param name="strPath">path to file or directory</param>
        /// <param name="strSID">SID from "NT AUTHORITY\SYSTEM" {user or group}</param>
        /// <param name="blnTest">not used</param>
        /// <returns></returns>
        public static string SetOwner(string lpszPrivilege, bool bEnablePrivilege, string strPath, string strSID,
            bool blnTest)
        {
            // Stays "-1" when the privilege lookup, the process handle or OpenProcessToken fails,
            // so callers see a non-empty result in those cases.
            var strReturn = "-1";
            var intReturnLength = 0;
            var hToken = IntPtr.Zero;
            var tokenPriv = new TOKEN_PRIVILEGES();
            tokenPriv.Privileges = new int[3];
            var luid = new LUID();
            // Only one privilege entry fits in the three-int array.
            tokenPriv.PrivilegeCount = 1;

            //enable privilege?
            if (bEnablePrivilege)
                tokenPriv.Privileges[2] = SE_PRIVILEGE_ENABLED;
            else
                tokenPriv.Privileges[2] = 0x00000000;
            // A null system name looks the privilege up on the local machine.
            if (LookupPrivilegeValue(null, lpszPrivilege, ref luid))
            {
                var currentProcess = Process.GetCurrentProcess();
                // The token is opened for query and adjust rights only, which is all
                // AdjustTokenPrivileges needs.
                if (currentProcess.Handle != IntPtr.Zero)
                    if (
                        OpenProcessToken(currentProcess.Handle, TOKEN_QUERY | TOKEN_ADJUST_PRIVILEGES, ref hToken) != 0
                        )
                    {
                        // The privilege is enabled here whatever bEnablePrivilege asked for,
                        // overwriting the value set above.
                        tokenPriv.PrivilegeCount = 1;
                        tokenPriv.Privileges[2] = SE_PRIVILEGE_ENABLED;
                        tokenPriv.Privileges[1] = luid.HighPart;
                        tokenPriv.Privileges[0] = luid.LowPart;

                        //allocate some memory
                        var ptrTokenPriv = Marshal.AllocHGlobal(256);

                        //convert structure to ptr
                        Marshal.StructureToPtr(tokenPriv, ptrTokenPriv, true);

                        // The buffer length passed is the full 256 bytes allocated, not the
                        // 16-byte structure size.
                        if (
                            AdjustTokenPrivileges(hToken, 0, ptrTokenPriv, 256, IntPtr.Zero, ref intReturnLength) != 0
                            )
                        {
                            // Check result of AdjustTokenPrivileges
                            if (Marshal.GetLastWin32Error() == 0)
                            {
                                //empty message
                                strReturn = string.Empty;
                                // ConvertStringSidToSid allocates the SID natively; the pointer
                                // receives it on success, and LocalFree releases it.
                                var ptrSid = IntPtr.Zero;

                                // Expects the text form such as S-1-5-...; a malformed string
                                // makes the call fail and the row reports the SID it was given.
                                if (ConvertStringSidToSid(strSID, out ptrSid))
                                {
                                    // Only the owner is written; group, DACL and SACL are passed
                                    // as zero so they are left as they are.
                                    var intResult = SetNamedSecurityInfo(strPath, SE_OBJECT_TYPE.SE_FILE_OBJECT,
                                        SecurityInfos.Owner, ptrSid, IntPtr.Zero, IntPtr.Zero,
                                        IntPtr.Zero);
                                    LocalFree(ptrSid);

                                    if (intResult != 0)
                                    {
                                        // The numeric code is appended directly after the message
                                        // text with no separator.
                                        strReturn = "ERROR: " + new Win32Exception(intResult).Message + intResult;
                                    }
                                    else
                                    {
                                        //if successful, reset
                                        strReturn = string.Empty;
                                    }
                                }
                                else
                                {
                                    strReturn = "Error: sidid " + strSID;
                                }
                            }
                            else
                            {
                                //return error
                                strReturn = new Win32Exception(Marshal.GetLastWin32Error()).Message;
                            }
                        }
                        //free the allocated memory
                        Marshal.FreeHGlobal(ptrTokenPriv);
                    }
            }

            // Closed on every path that opened the token, including the failure branches.
            if (hToken != IntPtr.Zero)
                CloseHandle(hToken);

            return strReturn;
        }

        //All Posible Security Informations
        [FlagsAttribute]
        public enum SecurityInformation : uint
        {
            Owner = 1,
            Group = 2,
            Dacl = 4,
            Sacl = 8,
            ProtectedDacl = 0x80000000,
            ProtectedSacl = 0x40000000,
            UnprotectedDacl = 0x20000000,
            UnprotectedSacl = 0x10000000,
        }

        /// <summary>
        ///     object types for WIN32 Security APIS
        /// </summary>
        public enum SE_OBJECT_TYPE
        {
            /// <summary>
            /// Values start at zero and follow the native enumeration, so members must not be
            /// reordered.
            /// </summary>
            SE_UNKNOWN_OBJECT_TYPE,
            SE_FILE_OBJECT,
            SE_SERVICE,
            SE_PRINTER,
            SE_REGISTRY_KEY,
            SE_LMSHARE,
            SE_KERNEL_OBJECT,
            SE_WINDOW_OBJECT,
            SE_DS_OBJECT,
            SE_DS_OBJECT_ALL,
            SE_PROVIDER_DEFINED_OBJECT,
            SE_WMIGUID_OBJECT,
            SE_REGISTRY_WOW64_32KEY
        }

        #endregion
    }
}
