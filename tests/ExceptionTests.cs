/*
 * Checks the connector's exceptions: a closed-communication exception caught as the base type
 * keeps its error code and CPIC state, and each constructor keeps its codes, message and inner
 * exception.
 */
using System;
using SAP.Middleware.Connector;
using Xunit;

namespace Program.Tests
{
	public class ExceptionTests
	{
		[Fact]
		public void ClosedExceptionCaughtAsBaseTellsCodeAndCpicReturnCode()
		{
			try
			{
				throw new RfcCommunicationClosedException("closed");
			}
			catch (RfcBaseException e)
			{
				Assert.Equal(101, e.ErrorCode);
				// IsAssignableFrom fails the test unless the caught exception is a communication
				// exception, and returns it typed so the CPIC members can be read.
				RfcCommunicationException communication = Assert.IsAssignableFrom<RfcCommunicationException>(e);
				Assert.Equal(CPIC_CM.DEALLOCATED_NORMAL, communication.CpicErrorCode);
				Assert.True(communication.HasCpicMessage);
			}
		}

		[Fact]
		public void ConstructorsKeepCodesMessagesAndInnerException()
		{
			RfcCommunicationException plain = new RfcCommunicationException("lost", 1);
			Assert.Equal(CPIC_CM.OK, plain.CpicErrorCode);
			Assert.False(plain.HasCpicMessage);
			Assert.Equal(1, plain.ErrorCode);

			// With 2 the prefix gets a text appended and the code becomes 11; with 11 the message
			// stays as given.
			RfcPassportException known = new RfcPassportException("EPP: ", 2);
			Assert.Equal("EPP: Item not found", known.Message);
			Assert.Equal(11, known.ErrorCode);
			Assert.Equal("EPP: ", new RfcPassportException("EPP: ", 11).Message);

			Exception inner = new FormatException();
			Assert.Same(inner, new RfcTypeConversionException("bad", inner).InnerException);
		}
	}
}
