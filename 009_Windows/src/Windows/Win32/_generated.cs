using System;
using System.Buffers;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.Versioning;
using System.Security;
using Microsoft.Win32.SafeHandles;
using static Windows.Win32.PInvoke;

#nullable enable

namespace Windows.Win32
{
    namespace Networking.HttpServer
    {
        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct HTTPAPI_VERSION
        {
            public ushort HttpApiMajorVersion;
            public ushort HttpApiMinorVersion;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        [Flags]
        public enum HTTP_INITIALIZE : uint
        {
            HTTP_INITIALIZE_CONFIG = 0x00000002,
            HTTP_INITIALIZE_SERVER = 0x00000001,
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public enum HTTP_SERVICE_CONFIG_ID : int
        {
            HttpServiceConfigIPListenList = 0,
            HttpServiceConfigSSLCertInfo = 1,
            HttpServiceConfigUrlAclInfo = 2,
            HttpServiceConfigTimeout = 3,
            HttpServiceConfigCache = 4,
            HttpServiceConfigSslSniCertInfo = 5,
            HttpServiceConfigSslCcsCertInfo = 6,
            HttpServiceConfigSetting = 7,
            HttpServiceConfigSslCertInfoEx = 8,
            HttpServiceConfigSslSniCertInfoEx = 9,
            HttpServiceConfigSslCcsCertInfoEx = 10,
            HttpServiceConfigSslScopedCcsCertInfo = 11,
            HttpServiceConfigSslScopedCcsCertInfoEx = 12,
            HttpServiceConfigMax = 13,
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct HTTP_SERVICE_CONFIG_IP_LISTEN_PARAM
        {
            public ushort AddrLength;

            public unsafe Windows.Win32.Networking.WinSock.SOCKADDR* pAddress;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public enum HTTP_SERVICE_CONFIG_QUERY_TYPE : int
        {
            HttpServiceConfigQueryExact = 0,
            HttpServiceConfigQueryNext = 1,
            HttpServiceConfigQueryMax = 2,
        }
    }

    namespace Networking.WinSock
    {
        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public enum ADDRESS_FAMILY : ushort
        {
            AF_INET = 2,
            AF_INET6 = 23,
            AF_UNSPEC = 0,
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct SOCKADDR
        {
            public Windows.Win32.Networking.WinSock.ADDRESS_FAMILY sa_family;

            public Windows.Win32.Foundation.__CHAR_14 sa_data;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct SOCKADDR_STORAGE
        {
            public Windows.Win32.Networking.WinSock.ADDRESS_FAMILY ss_family;

            public Windows.Win32.Foundation.__CHAR_6 __ss_pad1;

            public long __ss_align;

            public Windows.Win32.Foundation.__CHAR_112 __ss_pad2;
        }
    }

    namespace Security
    {
        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct SECURITY_ATTRIBUTES
        {
            public uint nLength;

            public unsafe void* lpSecurityDescriptor;

            public Windows.Win32.Foundation.BOOL bInheritHandle;
        }
    }

    namespace Security.Cryptography
    {
        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct CERT_CONTEXT
        {
            public Windows.Win32.Security.Cryptography.CERT_QUERY_ENCODING_TYPE dwCertEncodingType;

            public unsafe byte* pbCertEncoded;

            public uint cbCertEncoded;

            public unsafe Windows.Win32.Security.Cryptography.CERT_INFO* pCertInfo;

            public Windows.Win32.Security.Cryptography.HCERTSTORE hCertStore;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct CERT_EXTENSION
        {
            public Windows.Win32.Foundation.PSTR pszObjId;

            public Windows.Win32.Foundation.BOOL fCritical;

            public Windows.Win32.Security.Cryptography.CRYPT_INTEGER_BLOB Value;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct CERT_INFO
        {
            public uint dwVersion;

            public Windows.Win32.Security.Cryptography.CRYPT_INTEGER_BLOB SerialNumber;

            public Windows.Win32.Security.Cryptography.CRYPT_ALGORITHM_IDENTIFIER SignatureAlgorithm;

            public Windows.Win32.Security.Cryptography.CRYPT_INTEGER_BLOB Issuer;

            public global::System.Runtime.InteropServices.ComTypes.FILETIME NotBefore;

            public global::System.Runtime.InteropServices.ComTypes.FILETIME NotAfter;

            public Windows.Win32.Security.Cryptography.CRYPT_INTEGER_BLOB Subject;

            public Windows.Win32.Security.Cryptography.CERT_PUBLIC_KEY_INFO SubjectPublicKeyInfo;

            public Windows.Win32.Security.Cryptography.CRYPT_BIT_BLOB IssuerUniqueId;

            public Windows.Win32.Security.Cryptography.CRYPT_BIT_BLOB SubjectUniqueId;

            public uint cExtension;

            public unsafe Windows.Win32.Security.Cryptography.CERT_EXTENSION* rgExtension;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct CERT_PUBLIC_KEY_INFO
        {
            public Windows.Win32.Security.Cryptography.CRYPT_ALGORITHM_IDENTIFIER Algorithm;

            public Windows.Win32.Security.Cryptography.CRYPT_BIT_BLOB PublicKey;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        [Flags]
        public enum CERT_QUERY_ENCODING_TYPE : uint
        {
            X509_ASN_ENCODING = 0x00000001,
            PKCS_7_ASN_ENCODING = 0x00010000,
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        [Flags]
        public enum CERT_STRONG_SIGN_FLAGS : uint
        {
            CERT_STRONG_SIGN_ENABLE_CRL_CHECK = 0x00000001,
            CERT_STRONG_SIGN_ENABLE_OCSP_CHECK = 0x00000002,
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct CERT_STRONG_SIGN_PARA
        {
            public uint cbSize;

            public uint dwInfoChoice;

            public _Anonymous_e__Union Anonymous;

            [StructLayout(LayoutKind.Explicit)]
            [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
            public struct _Anonymous_e__Union
            {
                [FieldOffset(0)]
                public unsafe void* pvInfo;

                [FieldOffset(0)]
                public unsafe Windows.Win32.Security.Cryptography.CERT_STRONG_SIGN_SERIALIZED_INFO* pSerializedInfo;

                [FieldOffset(0)]
                public Windows.Win32.Foundation.PSTR pszOID;
            }
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct CERT_STRONG_SIGN_SERIALIZED_INFO
        {
            public Windows.Win32.Security.Cryptography.CERT_STRONG_SIGN_FLAGS dwFlags;

            public Windows.Win32.Foundation.PWSTR pwszCNGSignHashAlgids;

            public Windows.Win32.Foundation.PWSTR pwszCNGPubKeyMinBitLengths;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct CMSG_SIGNER_INFO
        {
            public uint dwVersion;

            public Windows.Win32.Security.Cryptography.CRYPT_INTEGER_BLOB Issuer;

            public Windows.Win32.Security.Cryptography.CRYPT_INTEGER_BLOB SerialNumber;

            public Windows.Win32.Security.Cryptography.CRYPT_ALGORITHM_IDENTIFIER HashAlgorithm;

            public Windows.Win32.Security.Cryptography.CRYPT_ALGORITHM_IDENTIFIER HashEncryptionAlgorithm;

            public Windows.Win32.Security.Cryptography.CRYPT_INTEGER_BLOB EncryptedHash;

            public Windows.Win32.Security.Cryptography.CRYPT_ATTRIBUTES AuthAttrs;

            public Windows.Win32.Security.Cryptography.CRYPT_ATTRIBUTES UnauthAttrs;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct CRYPT_ALGORITHM_IDENTIFIER
        {
            public Windows.Win32.Foundation.PSTR pszObjId;

            public Windows.Win32.Security.Cryptography.CRYPT_INTEGER_BLOB Parameters;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct CRYPT_ATTRIBUTE
        {
            public Windows.Win32.Foundation.PSTR pszObjId;

            public uint cValue;

            public unsafe Windows.Win32.Security.Cryptography.CRYPT_INTEGER_BLOB* rgValue;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct CRYPT_ATTRIBUTES
        {
            public uint cAttr;

            public unsafe Windows.Win32.Security.Cryptography.CRYPT_ATTRIBUTE* rgAttr;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct CRYPT_BIT_BLOB
        {
            public uint cbData;

            public unsafe byte* pbData;

            public uint cUnusedBits;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct CRYPT_INTEGER_BLOB
        {
            public uint cbData;

            public unsafe byte* pbData;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct CTL_CONTEXT
        {
            public uint dwMsgAndCertEncodingType;

            public unsafe byte* pbCtlEncoded;

            public uint cbCtlEncoded;

            public unsafe Windows.Win32.Security.Cryptography.CTL_INFO* pCtlInfo;

            public Windows.Win32.Security.Cryptography.HCERTSTORE hCertStore;

            public unsafe void* hCryptMsg;

            public unsafe byte* pbCtlContent;

            public uint cbCtlContent;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct CTL_ENTRY
        {
            public Windows.Win32.Security.Cryptography.CRYPT_INTEGER_BLOB SubjectIdentifier;

            public uint cAttribute;

            public unsafe Windows.Win32.Security.Cryptography.CRYPT_ATTRIBUTE* rgAttribute;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct CTL_INFO
        {
            public uint dwVersion;

            public Windows.Win32.Security.Cryptography.CTL_USAGE SubjectUsage;

            public Windows.Win32.Security.Cryptography.CRYPT_INTEGER_BLOB ListIdentifier;

            public Windows.Win32.Security.Cryptography.CRYPT_INTEGER_BLOB SequenceNumber;

            public global::System.Runtime.InteropServices.ComTypes.FILETIME ThisUpdate;

            public global::System.Runtime.InteropServices.ComTypes.FILETIME NextUpdate;

            public Windows.Win32.Security.Cryptography.CRYPT_ALGORITHM_IDENTIFIER SubjectAlgorithm;

            public uint cCTLEntry;

            public unsafe Windows.Win32.Security.Cryptography.CTL_ENTRY* rgCTLEntry;

            public uint cExtension;

            public unsafe Windows.Win32.Security.Cryptography.CERT_EXTENSION* rgExtension;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct CTL_USAGE
        {
            public uint cUsageIdentifier;

            public unsafe Windows.Win32.Foundation.PSTR* rgpszUsageIdentifier;
        }
    }

    namespace Security.WinTrust
    {
        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct WINTRUST_BLOB_INFO
        {
            public uint cbStruct;

            public global::System.Guid gSubject;

            public Windows.Win32.Foundation.PCWSTR pcwszDisplayName;

            public uint cbMemObject;

            public unsafe byte* pbMemObject;

            public uint cbMemSignedMsg;

            public unsafe byte* pbMemSignedMsg;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct WINTRUST_CATALOG_INFO
        {
            public uint cbStruct;

            public uint dwCatalogVersion;

            public Windows.Win32.Foundation.PCWSTR pcwszCatalogFilePath;

            public Windows.Win32.Foundation.PCWSTR pcwszMemberTag;

            public Windows.Win32.Foundation.PCWSTR pcwszMemberFilePath;

            public Windows.Win32.Foundation.HANDLE hMemberFile;

            public unsafe byte* pbCalculatedFileHash;

            public uint cbCalculatedFileHash;

            public unsafe Windows.Win32.Security.Cryptography.CTL_CONTEXT* pcCatalogContext;

            public nint hCatAdmin;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct WINTRUST_CERT_INFO
        {
            public uint cbStruct;

            public Windows.Win32.Foundation.PCWSTR pcwszDisplayName;

            public unsafe Windows.Win32.Security.Cryptography.CERT_CONTEXT* psCertContext;

            public uint chStores;

            public unsafe Windows.Win32.Security.Cryptography.HCERTSTORE* pahStores;

            public uint dwFlags;

            public unsafe global::System.Runtime.InteropServices.ComTypes.FILETIME* psftVerifyAsOf;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct WINTRUST_DATA
        {
            public uint cbStruct;

            public unsafe void* pPolicyCallbackData;

            public unsafe void* pSIPClientData;

            public Windows.Win32.Security.WinTrust.WINTRUST_DATA_UICHOICE dwUIChoice;

            public Windows.Win32.Security.WinTrust.WINTRUST_DATA_REVOCATION_CHECKS fdwRevocationChecks;

            public Windows.Win32.Security.WinTrust.WINTRUST_DATA_UNION_CHOICE dwUnionChoice;

            public _Anonymous_e__Union Anonymous;

            public Windows.Win32.Security.WinTrust.WINTRUST_DATA_STATE_ACTION dwStateAction;

            public Windows.Win32.Foundation.HANDLE hWVTStateData;

            public Windows.Win32.Foundation.PWSTR pwszURLReference;

            public Windows.Win32.Security.WinTrust.WINTRUST_DATA_PROVIDER_FLAGS dwProvFlags;

            public Windows.Win32.Security.WinTrust.WINTRUST_DATA_UICONTEXT dwUIContext;

            public unsafe Windows.Win32.Security.WinTrust.WINTRUST_SIGNATURE_SETTINGS* pSignatureSettings;

            [StructLayout(LayoutKind.Explicit)]
            [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
            public struct _Anonymous_e__Union
            {
                [FieldOffset(0)]
                public unsafe Windows.Win32.Security.WinTrust.WINTRUST_FILE_INFO* pFile;

                [FieldOffset(0)]
                public unsafe Windows.Win32.Security.WinTrust.WINTRUST_CATALOG_INFO* pCatalog;

                [FieldOffset(0)]
                public unsafe Windows.Win32.Security.WinTrust.WINTRUST_BLOB_INFO* pBlob;

                [FieldOffset(0)]
                public unsafe Windows.Win32.Security.WinTrust.WINTRUST_SGNR_INFO* pSgnr;

                [FieldOffset(0)]
                public unsafe Windows.Win32.Security.WinTrust.WINTRUST_CERT_INFO* pCert;

                [FieldOffset(0)]
                public unsafe Windows.Win32.Security.WinTrust.WINTRUST_DETACHED_SIG_INFO* pDetachedSig;
            }
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        [Flags]
        public enum WINTRUST_DATA_PROVIDER_FLAGS : uint
        {
            WTD_USE_IE4_TRUST_FLAG = 0x00000001,
            WTD_NO_IE4_CHAIN_FLAG = 0x00000002,
            WTD_NO_POLICY_USAGE_FLAG = 0x00000004,
            WTD_REVOCATION_CHECK_NONE = 0x00000010,
            WTD_REVOCATION_CHECK_END_CERT = 0x00000020,
            WTD_REVOCATION_CHECK_CHAIN = 0x00000040,
            WTD_REVOCATION_CHECK_CHAIN_EXCLUDE_ROOT = 0x00000080,
            WTD_SAFER_FLAG = 0x00000100,
            WTD_HASH_ONLY_FLAG = 0x00000200,
            WTD_USE_DEFAULT_OSVER_CHECK = 0x00000400,
            WTD_LIFETIME_SIGNING_FLAG = 0x00000800,
            WTD_CACHE_ONLY_URL_RETRIEVAL = 0x00001000,
            WTD_DISABLE_MD2_MD4 = 0x00002000,
            WTD_MOTW = 0x00004000,
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public enum WINTRUST_DATA_REVOCATION_CHECKS : uint
        {
            WTD_REVOKE_NONE = 0x00000000,
            WTD_REVOKE_WHOLECHAIN = 0x00000001,
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public enum WINTRUST_DATA_STATE_ACTION : uint
        {
            WTD_STATEACTION_IGNORE = 0x00000000,
            WTD_STATEACTION_VERIFY = 0x00000001,
            WTD_STATEACTION_CLOSE = 0x00000002,
            WTD_STATEACTION_AUTO_CACHE = 0x00000003,
            WTD_STATEACTION_AUTO_CACHE_FLUSH = 0x00000004,
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public enum WINTRUST_DATA_UICHOICE : uint
        {
            WTD_UI_ALL = 0x00000001,
            WTD_UI_NONE = 0x00000002,
            WTD_UI_NOBAD = 0x00000003,
            WTD_UI_NOGOOD = 0x00000004,
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public enum WINTRUST_DATA_UICONTEXT : uint
        {
            WTD_UICONTEXT_EXECUTE = 0x00000000,
            WTD_UICONTEXT_INSTALL = 0x00000001,
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public enum WINTRUST_DATA_UNION_CHOICE : uint
        {
            WTD_CHOICE_FILE = 0x00000001,
            WTD_CHOICE_CATALOG = 0x00000002,
            WTD_CHOICE_BLOB = 0x00000003,
            WTD_CHOICE_SIGNER = 0x00000004,
            WTD_CHOICE_CERT = 0x00000005,
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct WINTRUST_DETACHED_SIG_BLOBS
        {
            public long cbContentObject;

            public unsafe byte* pbContentObject;

            public uint cbSignatureObject;

            public unsafe byte* pbSignatureObject;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct WINTRUST_DETACHED_SIG_FILE_HANDLES
        {
            public Windows.Win32.Foundation.HANDLE hContentFile;

            public Windows.Win32.Foundation.HANDLE hSignatureFile;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct WINTRUST_DETACHED_SIG_INFO
        {
            public uint cbStruct;

            public uint dwUnionChoice;

            public _Anonymous_e__Union Anonymous;

            [StructLayout(LayoutKind.Explicit)]
            [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
            public struct _Anonymous_e__Union
            {
                [FieldOffset(0)]
                public unsafe Windows.Win32.Security.WinTrust.WINTRUST_DETACHED_SIG_FILE_HANDLES* pDetachedSigHandles;

                [FieldOffset(0)]
                public unsafe Windows.Win32.Security.WinTrust.WINTRUST_DETACHED_SIG_BLOBS* pDetachedSigBlobs;
            }
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct WINTRUST_FILE_INFO
        {
            public uint cbStruct;

            public Windows.Win32.Foundation.PCWSTR pcwszFilePath;

            public Windows.Win32.Foundation.HANDLE hFile;

            public unsafe global::System.Guid* pgKnownSubject;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct WINTRUST_SGNR_INFO
        {
            public uint cbStruct;

            public Windows.Win32.Foundation.PCWSTR pcwszDisplayName;

            public unsafe Windows.Win32.Security.Cryptography.CMSG_SIGNER_INFO* psSignerInfo;

            public uint chStores;

            public unsafe Windows.Win32.Security.Cryptography.HCERTSTORE* pahStores;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        [Flags]
        public enum WINTRUST_SIGNATURE_SETTINGS_FLAGS : uint
        {
            WSS_VERIFY_SPECIFIC = 0x00000001,
            WSS_GET_SECONDARY_SIG_COUNT = 0x00000002,
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct WINTRUST_SIGNATURE_SETTINGS
        {
            public uint cbStruct;

            public uint dwIndex;

            public Windows.Win32.Security.WinTrust.WINTRUST_SIGNATURE_SETTINGS_FLAGS dwFlags;

            public uint cSecondarySigs;

            public uint dwVerifiedSigIndex;

            public unsafe Windows.Win32.Security.Cryptography.CERT_STRONG_SIGN_PARA* pCryptoPolicy;
        }
    }

    namespace Storage.FileSystem
    {
        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public enum FILE_CREATION_DISPOSITION : uint
        {
            CREATE_NEW = 0x00000001,
            CREATE_ALWAYS = 0x00000002,
            OPEN_EXISTING = 0x00000003,
            OPEN_ALWAYS = 0x00000004,
            TRUNCATE_EXISTING = 0x00000005,
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        [Flags]
        public enum FILE_SHARE_MODE : uint
        {
            FILE_SHARE_NONE = 0x00000000,
            FILE_SHARE_DELETE = 0x00000004,
            FILE_SHARE_READ = 0x00000001,
            FILE_SHARE_WRITE = 0x00000002,
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct WIN32_FIND_DATAW
        {
            public uint dwFileAttributes;

            public global::System.Runtime.InteropServices.ComTypes.FILETIME ftCreationTime;

            public global::System.Runtime.InteropServices.ComTypes.FILETIME ftLastAccessTime;

            public global::System.Runtime.InteropServices.ComTypes.FILETIME ftLastWriteTime;

            public uint nFileSizeHigh;

            public uint nFileSizeLow;

            public uint dwReserved0;

            public uint dwReserved1;

            public __char_260 cFileName;

            public __char_14 cAlternateFileName;
        }
    }

    namespace System.Com
    {
        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        [Flags]
        public enum ADVANCED_FEATURE_FLAGS : ushort
        {
            FADF_AUTO = 0x0001,
            FADF_STATIC = 0x0002,
            FADF_EMBEDDED = 0x0004,
            FADF_FIXEDSIZE = 0x0010,
            FADF_RECORD = 0x0020,
            FADF_HAVEIID = 0x0040,
            FADF_HAVEVARTYPE = 0x0080,
            FADF_BSTR = 0x0100,
            FADF_UNKNOWN = 0x0200,
            FADF_DISPATCH = 0x0400,
            FADF_VARIANT = 0x0800,
            FADF_RESERVED = 0xF008,
        }
    }

    namespace Media.MediaFoundation
    {
        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public enum eAVEncVideoSourceScanType : int
        {
            eAVEncVideoSourceScan_Automatic = 0,
            eAVEncVideoSourceScan_Interlaced = 1,
            eAVEncVideoSourceScan_Progressive = 2,
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public enum eAVFastDecodeMode : int
        {
            eVideoDecodeCompliant = 0,
            eVideoDecodeOptimalLF = 1,
            eVideoDecodeDisableLF = 2,
            eVideoDecodeFastest = 32,
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public enum eAVScenarioInfo : int
        {
            eAVScenarioInfo_Unknown = 0,
            eAVScenarioInfo_DisplayRemoting = 1,
            eAVScenarioInfo_VideoConference = 2,
            eAVScenarioInfo_Archive = 3,
            eAVScenarioInfo_LiveStreaming = 4,
            eAVScenarioInfo_CameraRecord = 5,
            eAVScenarioInfo_DisplayRemotingWithFeatureMap = 6,
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public enum eVideoEncoderDisplayContentType : int
        {
            eVideoEncoderDisplayContent_Unknown = 0,
            eVideoEncoderDisplayContent_FullScreenVideo = 1,
        }
    }
}
