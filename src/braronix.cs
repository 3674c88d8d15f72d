/*
 * Holds part of a CPIC connection wrapper for the RFC connector, along with compression and
 * decimal-float helpers. CpicConnection keeps a static logonGroups table of host lists, shared by
 * every instance under a lock. It compares host names with HostsEqual and IsIP, tracks send and
 * receive counters, and holds pointers to native memory that ReleaseNativeResources frees through
 * Module1 when Dispose runs. RfcCompressor takes a handle from CsRGetHandle in its constructor,
 * prepares an 8-byte header in compress mode, and returns the handle on Dispose. The two LZ4
 * classes also route Dispose(true) to ReleaseNativeResources, and RfcDecFloat builds its
 * error-text table once in its static constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace SAP.Middleware.Connector {
    internal partial class CpicConnection : IRfcTracable, IDisposable
    {
        // Fields
        private static Dictionary<string, List<string>> logonGroups = new Dictionary<string, List<string>>();
        private CpicMutex deal_cancel_mutex = new CpicMutex("RfcCpicDealCancelMutex");
        private CpicMutex accpt_unregt_mutex = new CpicMutex("RfcCpicAccptUnregtMutex");
        /// <summary>
        /// Traffic byte totals and accumulated times are read through the read-only properties
        /// below and are zeroed together by ResetRfcPerformanceCounters.
        /// </summary>
        private ulong totalReceivedBytes = 0L;
        private ulong totalSentBytes = 0L;
        private long sendingTime = 0L;
        private long receivingTime = 0L;
        private RfcAbstractChannelDriver.RfcProgramType rfcProgType;
        private static char protocol = 'I';
        /// <summary>
        /// Native pointers start at zero. ReleaseNativeResources checks sncData, convId and
        /// rfcConnGCHandle for null before releasing them and sets each back to null afterwards, so
        /// a second call releases none of them again.
        /// </summary>
        private unsafe byte* rfcBuffer = (byte*) (0L);
        /// <summary>
        /// rfcBufferPos and receivedDataLength are always cleared together, by ReadFlush,
        /// WriteFlush and ResetBuffer.
        /// </summary>
        private int rfcBufferPos = 0;
        private int receivedDataLength = 0;
        private string codepage;
        private unsafe CPIC_SNC_DATA* sncData = (CPIC_SNC_DATA*) (0L);
        private unsafe char** argv = (char**) (0L);
        private unsafe byte* convId = (byte*) (0L);
        private int cpicHandle = 0;
        private RfcConnectionBase rfcConn = null;
        private RfcCancelManager cancelManager;
        private unsafe p* rfcConnGCHandle = (p*) (0L);
        private string gwhost;
        private string gwserv;
        private string asFromMs = null;
        private string asKey = null;
        /// <summary>
        /// Of these flags, allocated decides in ReleaseNativeResources whether Close is called, and
        /// allReceived is what ReadFlushed reports.
        /// </summary>
        private bool allocated = false;
        private bool accepted = false;
        private bool registered = false;
        private bool justAccepted = false;
        private bool inFirstPackageReceive = false;
        private int dataReceived = 0;
        private int statusReceived = 0;
        private bool allReceived = false;
        /// <summary>
        /// Parameter-name keys for connection settings: application server, gateway, router, SNC,
        /// message server and logon group, language and codepage, system identity and registration
        /// names.
        /// </summary>
        internal const string APP_SERVER_HOST = "ASHOST";
        internal const string APP_SERVER_SERVICE = "ASSERV";
        internal const string GATEWAY_HOST = "GWHOST";
        internal const string GATEWAY_SERVICE = "GWSERV";
        internal const string SAP_ROUTER = "SAPROUTER";
        internal const string SNC_LIB = "SNC_LIB";
        internal const string SNC_MODE = "SNC_MODE";
        internal const string SNC_MYNAME = "SNC_MYNAME";
        internal const string SNC_PARTNERNAME = "SNC_PARTNERNAME";
        internal const string SNC_QOP = "SNC_QOP";
        internal const string SNC_SSO = "SNC_SSO";
        internal const string MESSAGE_SERVER_HOST = "MSHOST";
        internal const string MESSAGE_SERVER_SERVICE = "MSSERV";
        internal const string LOGON_GROUP = "GROUP";
        internal const string LANGUAGE = "LANG";
        internal const string CODEPAGE = "CODEPAGE";
        internal const string SYSTEM_NUMBER = "SYSNR";
        internal const string SYSTEM_ID = "SYSID";
        internal const string PROGRAM_ID = "PROGRAM_ID";
        internal const string TP_NAME = "TPNAME";
        internal const string R3_NAME = "R3NAME";
        internal const string EXTID_DATA = "EXTIDDATA";
        internal const string EXTID_TYPE = "EXTIDTYPE";
        internal const string REPOSITORY_SNC_MYNAME = "REPOSITORY_SNC_MYNAME";
        internal const string USE_SYMBOLIC_NAMES = "USE_SYMBOLIC_NAMES";

        // Methods
        private static bool IsIP(string host)
        {
            int lastDot = -1;
            int position = 0;
            if (position < host.Length)
            {
                while (true)
                {
                    char ch = host[position];
                    if (ch == '.')
                    {
                        if ((position - lastDot) <= 1)
                        {
                            return false;
                        }
                        lastDot = position;
                    }
                    else if ((ch < '0') || (ch > '9'))
                    {
                        return false;
                    }
                    position++;
                    if (position >= host.Length)
                    {
                        break;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Scans from the start and removes only the first entry that HostsEqual matches. A list
        /// holding "app" and "app.corp" loses just "app" when asked to remove "app", because the
        /// equal-length match at index 0 returns first.
        /// </summary>
        private static void RemoveHostFromHostList(string host, List<string> hostList)
        {
            int index = 0;
            while (index < hostList.Count)
            {
                if (HostsEqual(host, hostList[index]))
                {
                    hostList.RemoveAt(index);
                    return;
                }
                index++;
            }
        }

        private unsafe void ReleaseNativeResources()
        {
            // Close runs before any native block below is released and is triggered either by the
            // allocated flag or by a nonzero handle.
            if (allocated || (cpicHandle != 0)) Close();
            if (sncData != null)
            {
                Module1.delete(sncData);
                sncData = null;
            }
            if (convId != null)
            {
                Module1.free(convId);
                convId = null;
            }
            if (rfcConnGCHandle != null)
            {
                // Copies the pointer before passing it to Module1.bib and Module1.delete, then
                // clears the field so a repeated call skips this block.
                p* pPtr = rfcConnGCHandle;
                Module1.bib(pPtr);
                Module1.delete(pPtr);
                rfcConnGCHandle = null;
            }
            Module1.free(rfcBuffer);
            rfcBuffer = null;
            // Keeps this instance reachable until the native calls above have returned.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// logonGroups is static, so clearing it affects every connection; the lock is on the same
        /// dictionary object that ApplicationServerUnavailable locks.
        /// </summary>
        internal static void ResetLogonGroups()
        {
            lock (logonGroups)
            {
                logonGroups.Clear();
            }
        }

        internal static int LogonGroupsCount()
        {
            return logonGroups.Count;
        }

        /// <summary>
        /// Writes one line per key, with lines separated by newlines. Each key must split on '|' or
        /// character 3 into at least three parts, or indexing throws IndexOutOfRangeException. Key
        /// "A|B\x0003C" with hosts h1 and h2 gives "A:B C : h1, h2", and the same key with an empty
        /// list gives "A:B C".
        /// </summary>
        internal static string LogonGroupsToString()
        {
            StringBuilder builder = new StringBuilder();
            foreach (string key in logonGroups.Keys)
            {
                string[] keyParts = key.Split(new char[] { '|', '\x0003' });
                if (builder.Length > 0)
                    builder.Append("\n");
                builder.Append(keyParts[0]).Append(":").Append(keyParts[1]).Append(" ").Append(keyParts[2]);
                bool first = true;
                foreach (string host in logonGroups[key])
                {
                    if (first)
                    {
                        builder.Append(" : ");
                        first = false;
                    }
                    else
                    {
                        builder.Append(", ");
                    }
                    builder.Append(host);
                }
            }
            return builder.ToString();
        }

        internal static bool HostsEqual(string host1, string host2)
        {
            if (host1.Length == host2.Length)
            {
                return host1.Equals(host2);
            }
            if (!IsIP(host1) && !IsIP(host2))
            {
                if (host1.Length < host2.Length)
                {
                    return host2.StartsWith(host1) && (host2[host1.Length] == '.');
                }
                return host1.StartsWith(host2) && (host1[host2.Length] == '.');
            }
            return false;
        }

        /// <summary>
        /// CpicReceiveFlush runs before the counters are cleared, so the next read starts from an
        /// empty buffer.
        /// </summary>
        public virtual void ReadFlush()
        {
            CpicReceiveFlush();
            rfcBufferPos = 0;
            receivedDataLength = 0;
        }

        /// <summary>
        /// CpicSend runs first, then position and length return to 0 so the buffer is reused from
        /// the start.
        /// </summary>
        public virtual void WriteFlush()
        {
            CpicSend();
            rfcBufferPos = 0;
            receivedDataLength = 0;
        }

        /// <summary>
        /// Both counters are cleared whatever forRead says.
        /// </summary>
        public virtual void ResetBuffer(bool forRead)
        {
            rfcBufferPos = 0;
            receivedDataLength = 0;
        }

        public override unsafe string ToString()
        {
            // convId is read as a NUL-terminated byte string and trimmed, so an all-blank ID
            // prints as "no conversation ID". A full result looks like "CPIC connection
            // [conversation ID: 123; NI handle: 7]".
            string conversationId = (convId == null) ? null : new string((sbyte*) convId).Trim();
            StringBuilder builder = new StringBuilder();
            builder.Append("CPIC connection [");
            if (string.IsNullOrEmpty(conversationId))
            {
                builder.Append("no conversation ID");
            }
            else
            {
                builder.Append("conversation ID: ").Append(conversationId);
            }
            if (cpicHandle == 0)
            {
                builder.Append("; no NI handle");
            }
            else
            {
                builder.Append("; NI handle: ").Append(cpicHandle);
            }
            builder.Append("]");
            return builder.ToString();
        }

        // Properties
        internal long ReceivingTime
        {
            get
            {
                return receivingTime;
            }
        }

        internal long SendingTime
        {
            get
            {
                return sendingTime;
            }
        }

        internal ulong TotalReceivedBytes
        {
            get
            {
                return totalReceivedBytes;
            }
        }

        internal ulong TotalSentBytes
        {
            get
            {
                return totalSentBytes;
            }
        }

        /// <summary>
        /// Zeroes all four counters at once; until then the properties above keep returning growing
        /// totals.
        /// </summary>
        internal void ResetRfcPerformanceCounters()
        {
            this.totalSentBytes = 0L;
            this.totalReceivedBytes = 0L;
            this.sendingTime = 0L;
            this.receivingTime = 0L;
        }

        internal string AsFromMs
        {
            get
            {
                return asFromMs;
            }
        }

        /// <summary>
        /// Returns true only when asKey and asFromMs are both set, the list stored under asKey is
        /// non-empty, and no entry in it matches asFromMs by HostsEqual. An empty list, or a
        /// missing asKey or asFromMs, gives false.
        /// </summary>
        internal bool ApplicationServerUnavailable()
        {
            if ((asKey != null) && (asFromMs != null))
            {
                // Trace calls bracket the lock only when the Locking trace bit is on: the request
                // entry before Monitor.Enter, the begin entry once inside, and the end entry after
                // Monitor.Exit.
                bool lockRequestEntered = (RfcTrace.DefaultTraceLevel & (uint)RfcTracing.Locking) != 0;
                if (lockRequestEntered)
                {
                    RfcTrace.LockRequestEntry(MethodInfo.GetCurrentMethod(), logonGroups);
                }
                Monitor.Enter(logonGroups);
                try
                {
                    if (lockRequestEntered)
                    {
                        RfcTrace.BeginLockingEntry(MethodInfo.GetCurrentMethod(), logonGroups);
                    }
                    // The indexer throws KeyNotFoundException if asKey is absent; the finally
                    // block still releases the lock.
                    List<string> list = logonGroups[asKey];
                    if (list.Count == 0)
                    {
                        return false;
                    }
                    int index = 0;
                    while (index < list.Count)
                    {
                        if (HostsEqual(asFromMs, list[index]))
                        {
                            return false;
                        }
                        index++;
                    }
                    return true;
                }
                finally
                {
                    Monitor.Exit(logonGroups);
                    if (lockRequestEntered)
                    {
                        RfcTrace.EndLockingEntry();
                    }
                }
            }
            return false;
        }

        internal virtual unsafe string ConversationID
        {
            get
            {
                // Returns "" when convId is null or starts with NUL or a space. Otherwise it
                // returns the bytes up to the first NUL, untrimmed, unlike ToString.
                if ((convId != null) && (convId[0] != '\x0000'))
                {
                    switch (convId[0])
                    {
                        case (byte) ' ':
                            break;

                        default:
                            return new string((sbyte*) convId);
                    }
                }
                return "";
            }
        }

        internal virtual int Handle
        {
            get
            {
                return cpicHandle;
            }
        }

        internal virtual bool ReadFlushed
        {
            get
            {
                return allReceived;
            }
        }

        internal static uint DNSCacheTTL
        {
            set
            {
                // value is unsigned, so the check only clamps from above: 100000 becomes 86400,
                // while 0 and 3600 pass unchanged.
                uint ttl = ((value <= 0x15180) ? value : 0x15180) /*86400*/;
                // Only the low 16 bits of the native return code are compared with 0.
                if (0 != (ushort) Module1.NiSetHostBufTimeout(ttl))
                {
                    RfcTrace.LogError("NiSetHostBufTimeout failed.", new object[0]);
                }
            }
        }

        internal static uint DNSNegativeCacheTTL
        {
            set
            {
                // Same clamp as DNSCacheTTL, but here the full return code is compared with 0.
                uint negativeTtl = ((value <= 0x15180) ? value : 0x15180) /*86400*/;
                if (0 != Module1.NiSetHostBufTimeoutInvalid(negativeTtl))
                {
                    RfcTrace.LogError("NiSetHostBufTimeoutInvalid failed.", new object[0]);
                }
            }
        }

        // Methods
        internal static void InitializeNi()
        {
            Module1.NiInit();
        }

        internal static void SetMaxConv(uint maxConv)
        {
            // maxConv is cast to int, so values above int.MaxValue arrive negative. A zero return
            // is logged as info together with the caller's stack trace, and any other code is
            // logged as an error with that code.
            int rc = Module1.SAP_CMMAXCONV((int) maxConv);
            if (0 == rc)
            {
                RfcTrace.LogInfo("CPIC max. conv. changed to {0} by:{1}{2}", new object[] { maxConv, Environment.NewLine, RfcTrace.StackTraceBefore(MethodInfo.GetCurrentMethod(), Environment.StackTrace) });
            }
            else
            {
                RfcTrace.LogError("Attempt to change CPIC max. conv. to {0} failed with return code {1} of SAP_CMMAXCONV", new object[] { maxConv, rc });
            }
        }

        /// <summary>
        /// Codes -102 and -101 map to GetSAPError's result when it is nonzero, otherwise to 3; -6
        /// maps to 4 and every other code to 3. For example, rc -101 with GetSAPError returning 0
        /// gives 3.
        /// </summary>
        internal static int GetErrorCodeForLB(int rc)
        {
            if ((rc == -102) || (rc == -101))
            {
                int sapError = GetSAPError();
                return ((sapError != 0) ? sapError : 3);
            }
            return ((rc != -6) ? 3 : 4);
        }

        /// <summary>
        /// Only the disposing path releases native memory; a call with false does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseNativeResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Holds one CsRGetHandle handle for the object's lifetime. In compress mode it also prepares
    /// lzBuffer with a header and an lzResult list, and Dispose hands the handle back.
    /// </summary>
    internal class RfcCompressor : IDisposable
    {
        private static uint BUF_SIZE;
        private static byte ITS_MAGIC_0;
        private static byte ITS_MAGIC_1_NOCONV;
        private static byte ITS_MAGIC_1_LZ;
        private static byte ITS_MAGIC_1_LZH;
        private static byte ITS_MAGIC_3;

        /// <summary>
        /// BUF_SIZE is 1024. The magic bytes fill header offsets 0, 1 and 3, where the constructor
        /// writes ITS_MAGIC_1_LZH at offset 1.
        /// </summary>
        static RfcCompressor()
        {
            BUF_SIZE = 0x400;
            ITS_MAGIC_0 = 0x7b;
            ITS_MAGIC_1_NOCONV = 0;
            ITS_MAGIC_1_LZ = 1;
            ITS_MAGIC_1_LZH = 2;
            ITS_MAGIC_3 = 0xea;
        }

        private int totalLength;
        private int lzLength; //maximum length of compressed buffer
        private int length; //actually used length of compressed buffer
        private int cs_handle;
        private int rc;
        private int options;
        private unsafe byte* pSrc;
        private int srcOffset;
        private unsafe byte* pDest;
        private int destOffset;
        private byte[] lzBuffer;
        private int sumout;
        private ArrayList lzResult;
        private bool first;

        internal enum LZ_RC { OK = 0, EndOfStream, EndOfOutBuffer, EndOfInBuffer };

        public unsafe RfcCompressor(int totalLength, int lzLength,
                                    bool compress)
        {
            // Sizes are validated only when compressing; a decompressing instance may be built
            // with zero or negative lengths.
            if (compress)
            {
                if (lzLength <= 0)
                    throw new RfcSerializationException(
                        "RfcCompressor: invalid compress buffer size "
                        + "lzLength = " + lzLength,
                        RfcSerializationException.RfcComponent.LZ_COMPRESSION);
                if (totalLength <= 0)
                    throw new RfcSerializationException(
                        "RfcCompressor: invalid data size "
                        + "totalLength = " + totalLength,
                        RfcSerializationException.RfcComponent.LZ_COMPRESSION);
            }
            rc = 0;
            this.totalLength = totalLength;
            this.lzLength = lzLength;
            pSrc = null;
            srcOffset = 0;
            pDest = null;
            destOffset = 0;
            sumout = 0;
            first = true;
            // A zero handle aborts construction with an exception, so every constructed instance
            // holds a nonzero handle until ReleaseHandle runs.
            cs_handle = Module1.CsRGetHandle();
            if (cs_handle == 0)
                throw new RfcSerializationException(
                    "RfcCompressor: CsRGetHandle failed",
                    RfcSerializationException.RfcComponent.LZ_COMPRESSION);
            if (compress)
            {
                lzResult = new ArrayList();
                // options is 3, with the two low bits set.
                options = 1|2;
                lzBuffer = new byte[lzLength];
                // Bytes 4 to 7 are left zero here. Because sumout starts at 8, CompressedLength
                // reads 8 before any data is added.
                lzBuffer[0] = ITS_MAGIC_0;
                lzBuffer[1] = ITS_MAGIC_1_LZH;
                lzBuffer[2] = 0;
                lzBuffer[3] = ITS_MAGIC_3;
                destOffset += 8;    //nwrfclz comp.result has to start with 8 bytes header = magic + totalLength
                sumout = 8;         //i.e. header contributes to compress size; counted for the first output
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Resetting cs_handle to 0 means repeated Dispose calls reach CsRReleaseHandle only once.
        /// </summary>
        private void ReleaseHandle()
        {
            if (cs_handle != 0)
            {
                Module1.CsRReleaseHandle(cs_handle);
                cs_handle = 0;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Null unless the instance was constructed with compress true.
        /// </summary>
        public ArrayList CompressedData
        {
            get
            {
                return lzResult;
            }
        }

        public int TotalLength
        {
            get
            {
                return totalLength;
            }
        }

        public int CompressedLength
        {
            get
            {
                return sumout;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseHandle();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal partial class CbRfcLz4Compressor : IDisposable
    {
        internal static uint LZ4_BUFFER_SIZE = 1024 * 1024; // total amount of bytes to compress at once (1 MB)
        /// <summary>
        /// With LZ4_BUFFER_SIZE 1048576, the integer division adds 4112, plus 16, giving 1052704
        /// bytes.
        /// </summary>
        internal static uint LZ4_COMP_BUFFER_SIZE = LZ4_BUFFER_SIZE + LZ4_BUFFER_SIZE / 255 + 16; // LZ4 worst case

        private unsafe LZ4_stream_u* lz4Stream;
        private unsafe byte** ringBuffer;
        private uint bufIndex;

        private unsafe byte* inBuffer;
        private unsafe byte* current;
        private unsafe byte* end;

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseNativeResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal partial class CbRfcLz4Decompressor : IDisposable
    {
        private Stream inputStream;
        /// <summary>
        /// Selects the byte order that convertToInt applies to four-byte values.
        /// </summary>
        private bool bigEndian;
        private unsafe LZ4_streamDecode_u* lz4StreamDecode;
        private unsafe byte** ringBuffer;
        private uint bufIndex;
        private unsafe byte* outBuffer;
        private unsafe byte* outEnd;
        private unsafe byte* outPos;
        private byte[] compBuffer;
        private int compPos;
        private bool firstCallDone;
        private int originalLength;
        private int compressedLength;
        private int previousOriginalLength;

        /// <summary>
        /// 64 * 1024 = 65536 bytes.
        /// </summary>
        private static uint LZ4_DICT_SIZE = 64 * 1024;

        /// <summary>
        /// Reads four bytes from offset, so offset + 3 must lie inside the array. Bytes 01 02 03 04
        /// give 0x01020304 big endian and 0x04030201 little endian, and a most significant byte of
        /// 0x80 or more yields a negative int.
        /// </summary>
        private int convertToInt(byte[] bytes, int offset)
        {
            if (bigEndian)
            {
                // big endian: bytes[offset] is the most significant byte
                return ((((bytes[offset + 1] | (bytes[offset]  << 8)) << 8) | bytes[offset + 2]) << 8) | bytes[offset + 3];
            }
            else
            {
                // little endian: bytes[offset] is the least significant byte
                return ((((bytes[offset + 3] << 8) | bytes[offset + 2]) << 8) | bytes[offset + 1]) << 8 | bytes[offset];
            }    
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseNativeResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    class RfcDecFloat
    {
        private static string NCO_CURRENT_KERNEL_VERSION = "785";
        private static Dictionary<int, string> DecFloatErrors;

        /// <summary>
        /// Runs once before first use of the class. It locks on the Type object, with the same
        /// optional Locking trace entries that ApplicationServerUnavailable uses around
        /// logonGroups.
        /// </summary>
        static RfcDecFloat()
        {
            Type type = typeof(RfcDecFloat);
            bool lockRequestEntered = (RfcTrace.DefaultTraceLevel & (uint)RfcTracing.Locking) != 0;
            if (lockRequestEntered)
            {
                RfcTrace.LockRequestEntry(MethodInfo.GetCurrentMethod(), type);
            }
            Monitor.Enter(type);
            try {
                if (lockRequestEntered)
                {
                    RfcTrace.BeginLockingEntry(MethodInfo.GetCurrentMethod(), type);
                }
                 // Maps decfloat result codes -2 through 7 to message texts. Code 0 maps to an
                 // empty string, and several texts end with a trailing space.
                 DecFloatErrors = new Dictionary<int, string>();
                 DecFloatErrors.Add(-2, "decfloat shared library could not be loaded");
                 DecFloatErrors.Add(-1, "decfloat shared library has wrong version ");
                 DecFloatErrors.Add(0, "");
                 DecFloatErrors.Add(1, "an inexact exception occurred");
                 DecFloatErrors.Add(2, "an underflow exception occurred");
                 DecFloatErrors.Add(3, "an overflow exception occurred");
                 DecFloatErrors.Add(4, "a conversion syntax exception occurred ");
                 DecFloatErrors.Add(5, "a division by zero exception occurred");
                 DecFloatErrors.Add(6, "an invalid operation exception occurred");
                 DecFloatErrors.Add(7, "a memory allocation error occurred ");
            } finally {
                Monitor.Exit(type);
                if (lockRequestEntered)
                {
                    RfcTrace.EndLockingEntry();
                }
            }
        }    
    }
}
