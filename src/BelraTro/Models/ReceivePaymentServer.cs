/*
 * Plain data carrier with the server-side shape of a received payment: the non-derived columns of
 * ReceivePayment plus an ID, with dates only as strings and no SyncPending. The constructor starts
 * every string empty and Amount and IsDeleted at zero, so no property begins null.
 */
using BelraTro.Helpers;

#region UpdateStarted f08a21cb-9fdf-44a3-8e1f-69270e4d8b55
#endregion UpdateStarted f08a21cb-9fdf-44a3-8e1f-69270e4d8b55

namespace BelraTro.Models
{
	public class ReceivePaymentServer
	{
		public ReceivePaymentServer() 
		{

		    ID = "";

		    StopId = "";

		    CollectionTypeId = "";

		    Notation = "";

		    Identifier = "";

		    Amount = 0.0;

		    TimeModified = "";

		    TxnDate = "";

		    IsDeleted = 0;

		}

 //Do not change or add Overridden properties manually.	Code is Auto Generated."
 		public string ID { get; set; }
		public string StopId { get; set; }
		public string CollectionTypeId { get; set; }
		public string Notation { get; set; }
		public string Identifier { get; set; }
		public double Amount { get; set; }
		public string TimeModified { get; set; }
		public string TxnDate { get; set; }
		public int IsDeleted { get; set; }
 
		
	}
}

#region UpdateEnded f08a21cb-9fdf-44a3-8e1f-69270e4d8b55
#endregion UpdateEnded f08a21cb-9fdf-44a3-8e1f-69270e4d8b55
