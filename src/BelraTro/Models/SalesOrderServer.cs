/*
 * SalesOrderServer is a plain data holder with the same field names as SalesOrder, but Options and
 * Status are raw ints. It has no long tick copies, no SyncPending and no GenericItem column
 * registry. Its constructor sets every string to empty and every int to zero, and nothing in it
 * converts dates or maps names.
 */
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class SalesOrderServer 
    {
        public SalesOrderServer() : base()
        {
            ID = "";
            TerritoryId = "";
            CustomerId = "";
            RadiusOrderNumber = "";
            PONumber = "";
            Options = 0;
            RepNotes = "";
            Status = 0;
            ClientOrderNumber = "";
            ShipDate = "";
            ShipMethodId = "";
            ProcessNotes = "";
            TxnDate = "";
            ConfirmationDate = "";
            SubmittedShipDate = "";
            SubmittedShipMethodId = "";
            Identifier = "";
            TimeModified = "";
            IsDeleted = 0;
            Stage = 0;
            OrdType = 0;

        }

        public string ID { get; set; }

        public string CustomerId { get; set; }

        public string TerritoryId { get; set; }

        public string RadiusOrderNumber { get; set; }

        public string PONumber { get; set; }

        /// <summary>
        /// Holds the OrderOptions bits as an int; casting it to OrderOptions gives the matching
        /// SalesOrder Options value.
        /// </summary>
        public int Options { get; set; }
        public string RepNotes { get; set; }

        /// <summary>
        /// An int in OrderStatus order, so 0 means Working.
        /// </summary>
        public int Status { get; set; }
        public string ClientOrderNumber { get; set; }

        public string ShipDate { get; set; }


        public string ShipMethodId { get; set; }

        public string ProcessNotes { get; set; }

        public string TxnDate { get; set; }

        public string ConfirmationDate { get; set; }

        public string SubmittedShipDate { get; set; }

        public string SubmittedShipMethodId { get; set; }

        public string Identifier { get; set; }
    

        public string TimeModified { get; set; }

     

        public int IsDeleted { get; set; }

        public int Stage { get; set; }
        public int OrdType { get; set; }

       
    }
}
