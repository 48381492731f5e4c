/*
 * SalesOrderDocument is a GenericItem record that pairs a sales order ID and a customer ID with a
 * name and a signature kept as a Base64 string. It follows the same scheme as SalesOrder: the
 * constructor names the tables and registers each column, and the typed Get and Set overrides map
 * column names to properties and pass anything else to the base class. ConvertDates derives the
 * tick copy of TimeModified, which UpdatedCalc then formats.
 */
namespace BelraTro.Models
{
	public class SalesOrderDocument : GenericItem

    {
        public SalesOrderDocument() : base()
        {
            m_sTableName = "SalesOrderDocument";
            // Unlike SalesOrder, the API and sync names here are plural, SalesOrderDocuments,
            // while the local table name is singular.
            m_sAPITableName = "SalesOrderDocuments";
            m_sHumanReadableName = "SalesOrderDocument";
            m_sHumanReadablePluralName = "SalesOrderDocuments";
            m_sRadiusSyncTableName = m_sAPITableName;

            // Every string starts as empty rather than null, so the string getters return "" for
            // unset columns on a new object.
            SalesOrderId = string.Empty;
            CustomerId = string.Empty;
            SignatureBase64 = string.Empty;
            Name = string.Empty;
            Identifier = string.Empty;
            TimeModified = string.Empty;
            SyncPending = 0;
            ITimeModified = 0;
            IsDeleted = 0;

            //Define fields
            AddField("SalesOrderId", "string");
            AddField("CustomerId", "string");
            AddField("SignatureBase64", "string");
            AddField("Name", "string");
            AddField("Identifier", "string");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("SyncPending", "int");
            AddField("IsDeleted", "int");
        }

        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("SyncPending") == 0)
            {
                return SyncPending;
            }
            if (sName.CompareTo("IsDeleted") == 0)
            {
                return IsDeleted;
            }
            return base.GetInt32Value(sName);
        }

        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                return ITimeModified;
            }
            return base.GetInt64Value(sName);
        }

        /// <summary>
        /// Returns on the first match. SalesOrderId and CustomerId are plain strings, and nothing
        /// here checks that they refer to an existing order or customer.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("SalesOrderId") == 0)
            {
                return SalesOrderId;
            }
            if (sName.CompareTo("Identifier") == 0)
            {
                return Identifier;
            }
            if (sName.CompareTo("CustomerId") == 0)
            {
                return CustomerId;
            }
            if (sName.CompareTo("SignatureBase64") == 0)
            {
                return SignatureBase64;
            }
            if (sName.CompareTo("Name") == 0)
            {
                return Name;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                return TimeModified;
            }
            return base.GetStringValue(sName);
        }

        /// <summary>
        /// As in SalesOrder, every name reaches the base class after any match. Setting
        /// TimeModified does not update ITimeModified until ConvertDates runs.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("SalesOrderId") == 0)
            {
                SalesOrderId = sValue;
            }
            if (sName.CompareTo("Identifier") == 0)
            {
                Identifier = sValue;
            }
            if (sName.CompareTo("CustomerId") == 0)
            {
                CustomerId = sValue;
            }
            if (sName.CompareTo("SignatureBase64") == 0)
            {
                SignatureBase64 = sValue;
            }
            if (sName.CompareTo("Name") == 0)
            {
                Name = sValue;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                TimeModified = sValue;
            }
            base.SetStringValue(sName, sValue);
        }

        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }
            base.SetInt64Value(sName, lValue);
        }

        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("SyncPending") == 0)
            {
                SyncPending = nValue;
            }
            if (sName.CompareTo("IsDeleted") == 0)
            {
                IsDeleted = nValue;
            }
            base.SetInt32Value(sName, nValue);
        }


        /// <summary>
        /// TimeModified is the only date with a tick copy in this class, so this line is the whole
        /// conversion.
        /// </summary>
        public override void ConvertDates()
        {
                     
             ITimeModified = Helpers.LQDate.GetInt64TicksFromDateTime(TimeModified);
 
        }
         /// <summary>
         /// Formats the stored ticks, so the result reflects TimeModified only as of the last
         /// ConvertDates or SetInt64Value call.
         /// </summary>
         public string UpdatedCalc()
        {
            return Helpers.LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }

        public string SalesOrderId { get; set; }

        public string CustomerId { get; set; }

        public string Name { get; set; }
        /// <summary>
        /// Kept as text; nothing here decodes or checks the Base64 content.
        /// </summary>
        public string SignatureBase64 { get; set; }
        public string Identifier { get; set; }

        public int SyncPending { get; set; }

        public int IsDeleted { get; set; }

        public string TimeModified { get; set; }

        public long ITimeModified { get; set; }

    }

}
