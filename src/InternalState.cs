/*
 * Defines four states numbered zero to three; InConnect is the default value.
 */
namespace SAP.Middleware.Connector
{
	public enum InternalState
	{
		InConnect,
		InCall,
		InClose,
		Unknown
	}
}
