/*
 * Abstract base for RFC channel drivers. Each instance stores its program type and gets an id from
 * a process-wide counter, and it keeps an internal state that ToString reports. Subclasses supply
 * connecting, registering, accepting, reading, writing, flushing and traffic counters. The base
 * returns defaults for the SNC properties and throws NotSupportedException for the optional stream
 * operations. One static client connect timeout, set in seconds and read in milliseconds, is
 * shared by every driver.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace SAP.Middleware.Connector
{
	internal abstract class RfcAbstractChannelDriver : IRfcIOStreamExtended, IRfcChannelDriver
	{
		internal enum RfcProgramType
		{
			RfcCpicClient,
			RfcStartedServer,
			RfcRegServer,
			RfcTcpDriver,
			RfcWebsocketDriver,
			RfcProxyWebsocketDriver
		}

		internal enum InternalState
		{
			InConnect,
			InCall,
			InClose,
			InIdleListening,
			Unknown
		}

		public static int BUFFER_SIZE = 28000;

		/// <summary>
		/// Milliseconds, shared by every driver; starts at 60 seconds and changes only through
		/// SetClientConnectTimeout.
		/// </summary>
		private static int clientConnectTimeout = 60000;

		private RfcAbstractChannelDriver.RfcProgramType rfcProgType;

		/// <summary>
		/// Starts as InConnect, the enum's zero value, until State is assigned.
		/// </summary>
		private RfcAbstractChannelDriver.InternalState internalState;

		private string id;

		/// <summary>
		/// Shared by all program types, so the number in an id counts every driver constructed, not
		/// just those of one type.
		/// </summary>
		private static int counter = 0;

		internal RfcAbstractChannelDriver.RfcProgramType RfcProgType
		{
			get
			{
				return this.rfcProgType;
			}
		}

		internal abstract ulong TotalReceivedBytes
		{
			get;
		}

		internal abstract ulong TotalSentBytes
		{
			get;
		}

		internal abstract ulong SendingTime
		{
			get;
		}

		internal abstract ulong ReceivingTime
		{
			get;
		}

		internal virtual RfcAbstractChannelDriver.InternalState State
		{
			get
			{
				return this.internalState;
			}
			set
			{
				this.internalState = value;
			}
		}

		internal abstract bool ReadFlushed
		{
			get;
		}

		internal abstract int Handle
		{
			get;
		}

		internal abstract string ConversationID
		{
			get;
		}

		internal virtual bool IsSncOn
		{
			get
			{
				return false;
			}
		}

		internal virtual string SncPartnerName
		{
			get
			{
				return null;
			}
		}

		internal virtual byte[] SncPartnerKey
		{
			get
			{
				return null;
			}
		}

		public RfcAbstractChannelDriver(RfcAbstractChannelDriver.RfcProgramType type)
		{
			this.rfcProgType = type;
			RfcAbstractChannelDriver.counter++;
			// For example, if the third driver constructed in the process has type RfcTcpDriver,
			// its id is "RfcTcpDriver-3".
			this.id = Enum.GetName(typeof(RfcAbstractChannelDriver.RfcProgramType), type) + "-" + RfcAbstractChannelDriver.counter;
		}

		public abstract void Close();

		public abstract void ConnectAsClient(Dictionary<string, string> options, bool forRepository);

		public abstract void ConnectAsServer(string[] args);

		public abstract void RegisterAsServer(Dictionary<string, string> options);

		public override string ToString()
		{
			// Gives, for example, "RfcTcpDriver-3:InCall".
			return this.id + ":" + Enum.GetName(typeof(RfcAbstractChannelDriver.InternalState), this.internalState);
		}

		internal virtual void UpdateParameters(Dictionary<string, string> options)
		{
		}

		/// <summary>
		/// Returns milliseconds, although SetClientConnectTimeout takes seconds.
		/// </summary>
		internal static uint GetClientConnectTimeout()
		{
			return (uint)RfcAbstractChannelDriver.clientConnectTimeout;
		}

		/// <summary>
		/// Clamps the value to 1..3600 seconds before converting to milliseconds: 0 gives 1000, 90
		/// gives 90000 and 5000 gives 3600000. The upper bound also keeps the product within int
		/// range.
		/// </summary>
		internal static void SetClientConnectTimeout(uint seconds)
		{
			if (seconds < 1u)
			{
				RfcAbstractChannelDriver.clientConnectTimeout = 1000;
				return;
			}
			if (seconds > 3600u)
			{
				RfcAbstractChannelDriver.clientConnectTimeout = 3600000;
				return;
			}
			RfcAbstractChannelDriver.clientConnectTimeout = (int)seconds * 1000;
		}

		public abstract int Accept(int timeout);

		public abstract int ReAccept();

		public abstract int ReListen(RfcConnectionBase conn);

		public abstract int Read(byte[] buffer, int offset, int count);

		public abstract unsafe int Read(byte* buffer, int count);

		public abstract int Read(byte[] buffer, int count);

		/// <summary>
		/// The base has no non-blocking read; only subclasses that override this can use it.
		/// </summary>
		public virtual int ReadByteNonBlocking()
		{
			throw new NotSupportedException();
		}

		public abstract unsafe void Write(byte* buffer, int count);

		public abstract void Write(byte[] buffer, int count);

		public abstract void ReadFlush();

		public abstract void WriteFlush();

		public abstract void ResetBuffer(bool forRead);

		public abstract int ReadByte();

		public abstract void WriteByte(byte value);

		internal virtual bool CheckByteOnStream(byte testByte)
		{
			throw new NotSupportedException();
		}

		internal virtual IAsyncRfcIOStreamExtended GetStream()
		{
			throw new NotSupportedException();
		}

		internal abstract void ResetRfcPerformanceCounters();
	}
}
