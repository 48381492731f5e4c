/*
 * Declares the two enums SalesOrder uses and serves as SalesOrder's base, adding nothing to
 * GenericItem beyond them.
 */
using BelraTro.Helpers;

namespace BelraTro.Models
{
	public class SalesOrderBase : GenericItem
    {
        /// <summary>
        /// Each member is a single bit, so options combine with |.
        /// </summary>
        public enum OrderOptions
        {
            Option1 = 1,
            Option2 = 2,
            Option3 = 4,
            Option4 = 8,
            Option5 = 16,   // 0001 0000
            Option6 = 32,
            Option7 = 64,
            Option8 = 128,
            Option9 = 256,
            Option10 = 512,
            Option11 = 1024,
            Option12 = 2048,
            Option13 = 4096,
            Option14 = 8192,
            Option15 = 16384,
            Option16 = 32768
        }

        /// <summary>
        /// Values are implicit, from Working = 0 up to PendingWithAllocation = 12. They are stored
        /// as ints, so inserting or reordering members changes what stored numbers mean.
        /// </summary>
        public enum OrderStatus
        {
            Working,
            Submitted,
            Approved,
            Confirmed,
            Shipping,
            Closed,
            Cancelled,
            Error,
            Acknowledged,
            Merged,
            Transfer,
            Pending,
            PendingWithAllocation
        }
        public SalesOrderBase() : base()
		{
		}


    }
}
