/*
 * Return codes numbered in declared order, where OK is zero and the default.
 */
namespace SAP.Middleware.Connector
{
	public enum LZ_RC
	{
		OK,
		EndOfStream,
		EndOfOutBuffer,
		EndOfInBuffer
	}
}
