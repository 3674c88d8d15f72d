/*
 * Checks two helpers: the static client connect timeout, set in seconds and read back in
 * milliseconds clamped to one second through one hour, and SNC ACL keys compared by content.
 */
using SAP.Middleware.Connector;
using Xunit;

namespace Program.Tests
{
	public class HelperTests
	{
		[Fact]
		public void ClientConnectTimeoutIsKeptInMillisecondsAndClamped()
		{
			try
			{
				RfcAbstractChannelDriver.SetClientConnectTimeout(0);
				Assert.Equal(1000u, RfcAbstractChannelDriver.GetClientConnectTimeout());
				RfcAbstractChannelDriver.SetClientConnectTimeout(30);
				Assert.Equal(30000u, RfcAbstractChannelDriver.GetClientConnectTimeout());
				RfcAbstractChannelDriver.SetClientConnectTimeout(5000);
				Assert.Equal(3600000u, RfcAbstractChannelDriver.GetClientConnectTimeout());
			}
			finally
			{
				// Runs in finally so the changed static timeout does not carry over to other
				// tests, even when an assertion fails.
				RfcAbstractChannelDriver.SetClientConnectTimeout(60);
			}
		}

		[Fact]
		public void SncAclKeysCompareByCopiedBytes()
		{
			byte[] bytes = { 1, 2, 3 };
			RfcSNCACLKey key = new RfcSNCACLKey(bytes);
			Assert.True(key.equals(new RfcSNCACLKey(new byte[] { 1, 2, 3 })));
			Assert.False(key.equals(new RfcSNCACLKey(new byte[] { 1, 2 })));
			Assert.False(key.equals(new RfcSNCACLKey(new byte[] { 1, 2, 4 })));
			// Changing the caller's array after construction leaves the key unchanged, so the key
			// holds its own copy.
			bytes[0] = 9;
			Assert.True(key.equals(new RfcSNCACLKey(new byte[] { 1, 2, 3 })));
		}
	}
}
