/*
 * Plain data carrier with the server-side shape of a payment application line, with no base class,
 * field registry, SyncPending or numeric date properties. The constructor sets every string
 * property to empty and the numbers to zero, so a fresh instance has no null strings. It also
 * carries an ID string, and the dates travel only as strings.
 */
using BelraTro.Helpers;

#region UpdateStarted 6598987b-d096-4f36-8527-cf4dd6451f13
#endregion UpdateStarted 6598987b-d096-4f36-8527-cf4dd6451f13

namespace BelraTro.Models
{
	public class ReceivePaymentApplyToServer
	{
		public ReceivePaymentApplyToServer() 
		{

		    ID = "";

		    CollectionId = "";

		    InvoiceNumber = "";

		    Identifier = "";

		    InvoiceIdentifier = "";

		    ReceivePaymentIdentifier = "";

		    Amount = 0.0;

		    Sequence = 0;

		    TimeModified = "";

		    TxnDate = "";

		    InvoiceId = "";

		    IsDeleted = 0;

		    Description = "";

		    Notation = "";

		}

 //Do not change or add Overridden properties manually.	Code is Auto Generated."
 		public string ID { get; set; }
		public string CollectionId { get; set; }
		public string InvoiceNumber { get; set; }
		public string Identifier { get; set; }
		public string InvoiceIdentifier { get; set; }
		public string ReceivePaymentIdentifier { get; set; }
		public double Amount { get; set; }
		public int Sequence { get; set; }
		public string TimeModified { get; set; }
		public string TxnDate { get; set; }
		public string InvoiceId { get; set; }
		public int IsDeleted { get; set; }
		public string Description { get; set; }
		public string Notation { get; set; }
	}
}

#region UpdateEnded 6598987b-d096-4f36-8527-cf4dd6451f13
#endregion UpdateEnded 6598987b-d096-4f36-8527-cf4dd6451f13
