/*
 * Exception for passport errors whose text can come from a numeric return code; every constructor
 * sets errorCode to 11.
 */
using System;

namespace SAP.Middleware.Connector
{
	/// <summary>
	/// 	<para>EPP exceptions.</para>
	/// </summary>
	public class RfcPassportException : RfcBaseException
	{
		/// <summary>
		/// Codes 1 to 10 map to fixed texts. Any other code, including 0 or a negative number,
		/// gives an empty string.
		/// </summary>
		private static string getMessageFromCode(int rc)
		{
			string text = "";
			switch (rc)
			{
			case 1:
				text = "Item duplicated";
				break;
			case 2:
				text = "Item not found";
				break;
			case 3:
				text = "Maximum length of the variable part exceeded";
				break;
			case 4:
				text = "Function not supported";
				break;
			case 5:
				text = "A given output field was too small";
				break;
			case 6:
				text = "A given input field was too large";
				break;
			case 7:
				text = "The given data was found invalid";
				break;
			case 8:
				text = "An internal error has occurred ";
				break;
			case 9:
				text = "Item an application has reached the maximum number of items";
				break;
			case 10:
				text = "A conversion error has occurred (mostly UTF8->UC)";
				break;
			}
			return text;
		}

		/// <summary>
		/// The code text is appended with no separator, so "Put failed: " with code 2 gives "Put
		/// failed: Item not found".
		/// </summary>
		internal RfcPassportException(string message, int eppErrorCode) : base(message + RfcPassportException.getMessageFromCode(eppErrorCode))
		{
						this.errorCode = 11;
		}

		internal RfcPassportException(int eppErrorCode) : base(RfcPassportException.getMessageFromCode(eppErrorCode))
		{
						this.errorCode = 11;
		}

		/// <summary>
		/// 	<para>Constructor.</para>
		/// </summary>
		/// <param name="message">Exception text</param>
		public RfcPassportException(string message) : base(message)
		{
						this.errorCode = 11;
		}
	}
}
