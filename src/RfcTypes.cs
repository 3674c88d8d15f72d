using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;


namespace SAP.Middleware.Connector
{
/// <summary>
/// Internal CPIC return codes
/// </summary>
enum CPIC_CM
{
    /// <summary>
    /// Good luck.
    /// </summary>
    OK = 0,
    /// <summary>
    /// Unable to allocate a new connection
    /// </summary>
    ALLOCATE_FAILURE_NO_RETRY = 1,
    /// <summary>
    /// Unable to allocate a new connection. Retry may help.
    /// </summary>
    ALLOCATE_FAILURE_RETRY = 2,
    /// <summary>
    /// Program started using the wrong API for connection type 
    /// </summary>
    CONVERSATION_TYPE_MISMATCH = 3,
    /// <summary>
    /// No specified authorization to start a conversation because the required authorizations were missing in a password or because no hosting SAPGW or SAP system was found.
    /// </summary>
    SECURITY_NOT_VALID = 6,
    /// <summary>
    ///  No specified authorization to start a conversation because the synchronization level was incorrectly specified.
    /// </summary>
    SYNC_LVL_NOT_SUPPORTED_PGM = 8,
    /// <summary>
    /// Illegal Program ID
    /// </summary>
    TPN_NOT_RECOGNIZED = 9,
    /// <summary>
    /// No hosting SAPGW or SAP system found under the specified name (or alias). The error is permanent and cannot be retried.
    /// </summary>
    TP_NOT_AVAILABLE_NO_RETRY = 10,
    /// <summary>
    /// No hosting SAPGW or SAP system found under the specified name (or alias). The error is temporary and can be retried. This return code will be returned after one second expires.
    /// </summary>
    TP_NOT_AVAILABLE_RETRY = 11,
    /// <summary>
    /// Conversation terminated abnormally.
    /// </summary>
    DEALLOCATED_ABEND = 17,
    /// <summary>
    /// Conversation terminated normally.
    /// </summary>
    DEALLOCATED_NORMAL = 18,
    /// <summary>
    /// A parameter error occurred
    /// </summary>
    PARAMETER_ERROR = 19,
    /// <summary>
    ///  RESERVED
    /// </summary>
    PRODUCT_SPECIFIC_ERROR = 20,
    /// <summary>
    /// The partner program has transmitted a logic error
    /// </summary>
    PROGRAM_ERROR_NO_TRUNC = 21,
    /// <summary>
    /// The partner program has transmitted a logic error and deleted the data sent (™ "Purging data").
    /// </summary>
    PROGRAM_ERROR_PURGING = 22,
    /// <summary>
    /// The partner program has transmitted a logic error and the data sent was shortened
    /// </summary>
    PROGRAM_ERROR_TRUNC = 23,
    /// <summary>
    /// Illegal value in a parameter
    /// </summary>
    PROGRAM_PARAMETER_CHECK = 24,
    /// <summary>
    /// Illegal API call in this status
    /// </summary>
    PROGRAM_STATE_CHECK = 25,
    /// <summary>
    /// No more free internal space to process this conversation.
    /// </summary>
    RESOURCE_FAILURE_NO_RETRY = 26,
    /// <summary>
    /// No more free internal space to process this conversation. An attempt can be made to perform the failed operation later.
    /// </summary>
    RESOURCE_FAILURE_RETRY = 27,
    /// <summary>
    /// General CPIC error
    /// </summary>
    UNSUCCESSFUL = 28,
    /// <summary>
    /// CPI-C function called out of called order
    /// </summary>
    OPERATION_INCOMPLETE = 35,
    /// <summary>
    /// SAP internal event.
    /// </summary>
    SYSTEM_EVENT = 36,
    /// <summary>
    /// client timeout (internal content only).
    /// If we receive this in a CPIC call we treat it as NOTRETRY or RETRY in the API and don’t pass it through by principal (undocumented)
    /// </summary>
    SAP_TIMEOUT_RETRY = 10001, //  is received when the RFC Lib times out waiting for the RFC server to respond to a call
    /// <summary>
    /// CANCEL handling (internal content only)
    /// </summary>
    CANCEL_REQUEST = 10002,
    /// <summary>
    /// PING received (internal content only)
    /// </summary>
    SAP_PING_RECEIVED = 10003,
    /// <summary>
    /// no connection
    /// </summary>
    INVALID_HDL = -1
}

#region Internal Interfaces
//The IRfcIOStream interface is implemented on all types of synchronous RFC I/O streams
interface IRfcIOStream
{
    unsafe int Read(byte* buffer, int count);
    int Read(byte[] buffer, int count);//we use it in managed code to read data
    unsafe void Write(byte* buffer, int count);
    void Write(byte[] buffer, int count);//we use it in managed code to write data
    void ReadFlush();
    void WriteFlush();
    void ResetBuffer([MarshalAs(UnmanagedType.U1)] bool forRead);
}

interface IRfcIOStreamExtended : IRfcIOStream
{
    void Close();

    int Read(byte[] buffer, int offset, int count);
    // Read a byte from stream
    int ReadByte();

    // Read a byte from stream without blocking
    int ReadByteNonBlocking();


    // Write a byte to stream
    void WriteByte(byte value);
}

interface IRfcChannelDriver
{
    void Close();

    void ConnectAsClient(Dictionary<string, string> options, [MarshalAs(UnmanagedType.U1)] bool forRepository);

    void ConnectAsServer(string[] args);

    void RegisterAsServer(Dictionary<string, string> options);

    int Accept(int timeout);

    int ReAccept();

    int ReListen(RfcConnectionBase conn);
}
//An extended interface to be implemented by instances of asynchronous I/O streams.
interface IAsyncRfcIOStreamExtended : IRfcIOStreamExtended
{
    // Begins an asynchronous read operation.
    // Returns: An IAsyncResult that represents the asynchronous read.
    IAsyncResult BeginRead(byte[] buffer, int offset, int size, AsyncCallback callback, object state);

    // Begins an asynchronous write operation.
    // Returns: An IAsyncResult that represents the asynchronous write.
    IAsyncResult BeginWrite(byte[] buffer, int offset, int size, AsyncCallback callback, object state);

    // Waits for the pending asynchronous read to complete.
    // Returns: The number of bytes read from stream, between zero (0) and the number of bytes you requested. Streams return zero (0) only at the end of the stream, otherwise, they should block until at least one byte is available.
    int EndRead(IAsyncResult asyncResult);

    // Ends an asynchronous write operation.
    void EndWrite(IAsyncResult asyncResult);

    // Returns a value indicating that whether the connection of the stream is dropped by the peer.
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsClosed();
}

// Methods to trace internal objects in a table format
interface IRfcTracable
{
    void WriteTo(RfcTrace trace);
}
#endregion
/// <summary>
/// Possible options for RFC trace. There are multiple additive options for RFC or high level functions to test configuration, so we can use them separately or together. 
/// </summary>
public enum RfcTracing
{
    /// <summary>
    /// Activate the tracing of remote function calls.
    /// </summary>
    RemoteFunctionCall = 0x0001, // 000000001  
    /// <summary>
    /// Activate the tracing of public API entry points.
    /// </summary>
    PublicAPI = 0x0002, // 000000010
    /// <summary>
    /// Activate the tracing of internal API invocations.
    /// </summary>
    InternalAPI = 0x0004, // 000000100
    /// <summary>
    /// Activate the tracing of the RFC communication data (including IDocs).
    /// </summary>
    RfcData = 0x0008,  // 000001000 
    /// <summary>
    /// Request level 1 tracing. Traces only calls of remote functions 
    /// </summary>
    Level1 = 0x0001,
    /// <summary>
    /// Request level 2 tracing. Traces calls of remote functions and public API functions.
    /// </summary>
    Level2 = 0x0003,
    /// <summary>
    /// Request level 3 tracing. This tracing level is similar to level 2 but it will also trace any internal API call.
    /// </summary>
    Level3 = 0x0007,
    /// <summary>
    /// Request level 4 tracing. This tracing level is the maximum level. All available trace output is written.
    /// </summary>
    Level4 = 0x080F,
    /// <summary>
    /// Activate the tracing of remote function call parameter data.
    /// </summary>
    ParameterData = 0x0011, // 000010001
    /// <summary>
    /// Activate the tracing of remote function call metadata
    /// </summary>
    Metadata = 0x0022, // 000100010
    /// <summary>
    /// Activate performance monitoring and tracing.
    /// </summary>
    Performance = 0x0080, // 010000000
    /// <summary>
    /// Activate the tracing of resource locking operations.
    /// </summary>
    Locking = 0x0100, // 100000000
    /// <summary>
    /// Activate the tracing of RFC object data updates.
    /// </summary>
    SetValue = 0x0200, // 1000000000
    /// <summary>
    /// Activate the tracing of callback functions calls.
    /// </summary>
    CbRfc = 0x0400, // 10000000000
    /// <summary>
    /// Activate the tracing of low level network operations.
    /// </summary>
    Network = 0x0800, // 100000000000
    /// <summary>
    /// Request tracing after the establishment of an RFC connection. Trace output would start with the first transmission of application data so it will include any call of a remote function.
    /// </summary>
    SessionProvider = 0x1000, // 1000000000000
    /// <summary>
    /// Tracing deactivation is simply performed by selecting no option.
    /// </summary>
    None = 0x0000// 000000000
}
}
