/*
 * Declares an empty internal class with no members or behaviour.
 */
namespace SAP.Middleware.Connector
{
	internal class MiscUtils
	{
	}
}
