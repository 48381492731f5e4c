using BelraTro;
using RenreRix.Controllers;
using System.Collections.Generic;
using System.Security.Claims;

namespace RenreRix.Models
{
    // Builds the whole SFA database file: the Version row, the ERP master data and the users.
    public class Sqlite3ALLZipped : Sqlite3Zipped
    {
        private readonly string m_sAppGUID;

        /// <summary>
        /// Uses the parameterless base constructor, so no configuration is held.
        /// </summary>
        public Sqlite3ALLZipped(string appGuid)
        {
            m_sAppGUID = appGuid;
        }

        /// <summary>
        /// An empty sFilenameBase creates a new file with a Version row and returns the generated
        /// name through the ref. A non-empty name writes into that existing file.
        /// </summary>
        public string CreateSqlite3FileALL(ClaimsIdentity identity, ref string sFilenameBase, List<UserData> usersData)
        {
            string sFilename = CreateFilename(identity, m_sAppGUID, ref sFilenameBase);

            // Every table is written into the same file. The users come from the caller, not from
            // a controller.
            GenericDB<BelraTro.Models.InventorySite>.SaveToFilenameDB(InventorySiteController.DatabaseAddList(identity), sFilename);
            GenericDB<BelraTro.Models.Item>.SaveToFilenameDB(ItemController.DatabaseAddList(identity), sFilename);
            GenericDB<BelraTro.Models.PaymentMethod>.SaveToFilenameDB(PaymentMethodController.DatabaseAddList(identity), sFilename);
            GenericDB<BelraTro.Models.PriceLevel>.SaveToFilenameDB(PriceLevelController.DatabaseAddList(identity), sFilename);
            GenericDB<BelraTro.Models.ShippingMethod>.SaveToFilenameDB(ShippingMethodController.DatabaseAddList(identity), sFilename);
            GenericDB<BelraTro.Models.TaxCode>.SaveToFilenameDB(TaxCodeController.DatabaseAddList(identity), sFilename);
            GenericDB<BelraTro.Models.Term>.SaveToFilenameDB(TermController.DatabaseAddList(identity), sFilename);
            GenericDB<BelraTro.Models.UnitOfMeasure>.SaveToFilenameDB(UnitOfMeasureController.DatabaseAddList(identity), sFilename);
            GenericDB<BelraTro.Models.UnitOfMeasureDefaultUnit>.SaveToFilenameDB(UnitOfMeasureDefaultUnitController.DatabaseAddList(identity), sFilename);
            GenericDB<BelraTro.Models.UnitOfMeasureRelatedUnit>.SaveToFilenameDB(UnitOfMeasureRelatedUnitController.DatabaseAddList(identity), sFilename);
            GenericDB<BelraTro.Models.User>.SaveToFilenameDB(usersData, sFilename);

            return sFilename;
        }
    }
}
