/*
 * Checks the Authenticode signature of a file with WinVerifyTrust from Wintrust.dll and the
 * generic verify action. It first has X509Certificate read a signing certificate from the file and
 * reports None when that fails. Otherwise it fills the WINTRUST_FILE_INFO and WINTRUST_DATA
 * structures and passes the file info through unmanaged memory. A zero result maps to Success and
 * any other result to Error; no user interface is shown and revocation is not checked.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace TORMETO.BaseFramework.PInvoke
{
    public static class WinTrustNative
    {
        private const uint WTD_UI_NONE = 2;
        private const uint WTD_REVOKE_NONE = 0;
        private const uint WTD_CHOICE_FILE = 1;
        private const uint WTD_SAFER_FLAG = 0x00000100;

        private const uint WTD_STATEACTION_VERIFY = 0x00000001;
        private const uint WTD_STATEACTION_CLOSE = 0x00000002;

        /// <summary>
        /// Action identifier passed to WinVerifyTrust; it is copied into a local before each call,
        /// because the call takes it by reference.
        /// </summary>
        private static readonly Guid WINTRUST_ACTION_GENERIC_VERIFY_V2 = new Guid("{00AAC56B-CD44-11d0-8CC2-00C04FC295EE}");

        private const uint ERROR_SUCCESS = 0x00000000;
        private const uint TRUST_E_NOSIGNATURE = 0x800B0100;
        private const uint TRUST_E_EXPLICIT_DISTRUST = 0x800B0111;
        private const uint TRUST_E_PROVIDER_UNKNOWN = 0x800B0001;
        private const uint TRUST_E_SUBJECT_FORM_UNKNOWN = 0x0800B003;
        private const uint TRUST_E_SUBJECT_NOT_TRUSTED = 0x800B0004;
        private const uint CRYPT_E_SECURITY_SETTINGS = 0x80092026;

        [DllImport("Wintrust.dll", SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern int WinVerifyTrust([In] IntPtr hWnd, [In, Out] ref Guid pgActionID, ref WINTRUST_DATA pWinTrustData);

        /// <summary>
        /// Field order and types follow the native WINTRUST_DATA layout that WinVerifyTrust reads,
        /// and cbStruct carries the managed size from Marshal.SizeOf; reordering or retyping fields
        /// changes what the native side sees.
        /// </summary>
        private struct WINTRUST_DATA
        {
            public uint cbStruct;
            public IntPtr pPolicyCallbackData;
            public IntPtr pSIPClientData;
            public uint dwUIChoice;
            public uint fdwRevocationChecks;
            public uint dwUnionChoice;
            public IntPtr pFile;
            public uint dwStateAction;
            public IntPtr hWVTStateData;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pwszURLReference;
            public uint dwProvFlags;
            public uint dwUIContext;
        }

        /// <summary>
        /// Native file-info layout; the path is marshaled as a wide string, and no open file handle
        /// or known subject is supplied.
        /// </summary>
        private struct WINTRUST_FILE_INFO
        {
            public uint cbStruct;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pcwszFilePath;
            public IntPtr hFile;
            public IntPtr pgKnownSubject;
        }

        /// <summary>
        /// デジタル署名を検証します。
        /// </summary>
        /// <param name="fileName">検証するファイルへのパス。</param>
        /// <returns>認証状態。</returns>
        public static AuthenticodeStatus VerifyAuthenticode(String fileName)
        {
            try
            {
                // Serves only as a gate: an exception here, as for a file without a signature,
                // returns None before any native call.
                X509Certificate.CreateFromSignedFile(fileName);
            }
            catch (Exception)
            {
                return AuthenticodeStatus.None;
            }
            WINTRUST_FILE_INFO fileInfo = new WINTRUST_FILE_INFO();
            fileInfo.cbStruct = (uint)Marshal.SizeOf(fileInfo);
            fileInfo.pcwszFilePath = fileName;
            fileInfo.hFile = IntPtr.Zero;
            fileInfo.pgKnownSubject = IntPtr.Zero;

            Guid guidAction = WINTRUST_ACTION_GENERIC_VERIFY_V2;
            WINTRUST_DATA wdata = new WINTRUST_DATA();
            wdata.cbStruct = (uint)Marshal.SizeOf(wdata);
            wdata.pPolicyCallbackData = IntPtr.Zero;
            wdata.pSIPClientData = IntPtr.Zero;
            wdata.dwUIChoice = WTD_UI_NONE;
            wdata.fdwRevocationChecks = WTD_REVOKE_NONE;
            wdata.dwUnionChoice = WTD_CHOICE_FILE;
            wdata.dwStateAction = WTD_STATEACTION_VERIFY;
            wdata.hWVTStateData = IntPtr.Zero;
            wdata.pwszURLReference = String.Empty;
            wdata.dwProvFlags = WTD_SAFER_FLAG;
            wdata.dwUIContext = 0;

            // WINTRUST_DATA holds the file info by pointer, so the structure is copied into
            // unmanaged memory, which is freed after the verify call.
            wdata.pFile = Marshal.AllocHGlobal(Marshal.SizeOf(fileInfo));
            Marshal.StructureToPtr(fileInfo, wdata.pFile, false);

            // A zero hWnd means no parent window; with the verify state action, the call leaves
            // state data in hWVTStateData.
            int result = WinVerifyTrust(IntPtr.Zero, ref guidAction, ref wdata);

            Marshal.FreeHGlobal(wdata.pFile);

            if (result == ERROR_SUCCESS)
            {
                // After success, a second call with WTD_STATEACTION_CLOSE frees the state data
                // kept by the first call.
                wdata.dwStateAction = WTD_STATEACTION_CLOSE;
                WinVerifyTrust(IntPtr.Zero, ref guidAction, ref wdata);
                return AuthenticodeStatus.Success;
            }
            // Any non-zero result becomes Error, and the specific code is not passed on.
            return AuthenticodeStatus.Error;
        }
    }
}
