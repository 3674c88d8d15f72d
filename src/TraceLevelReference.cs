/*
 * Holds a trace level as a mutable field on a reference object.
 */
namespace SAP.Middleware.Connector
{
	internal class TraceLevelReference
	{
		internal const string DEFAULT = "default";

		internal uint level;

		internal TraceLevelReference(uint l)
		{
			this.level = l;
		}
	}
}
