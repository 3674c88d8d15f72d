/*
 * Abstract base that only requires a readable and writable trace level.
 */
namespace SAP.Middleware.Connector
{
	internal abstract class RfcConnectionBase
	{
		public abstract uint TraceLevel
		{
			get;
			set;
		}
	}
}
