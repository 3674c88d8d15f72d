/*
 * Holds a one-way cancel flag: Cancel sets it, and nothing here clears it.
 */
namespace SAP.Middleware.Connector
{
	internal class RfcCancelManager
	{
		private bool isCanceled;

		public RfcCancelManager()
		{
			this.isCanceled = false;
		}

		public void Cancel()
		{
			this.isCanceled = true;
		}

		public bool IsCanceled()
		{
			return this.isCanceled;
		}
	}
}
