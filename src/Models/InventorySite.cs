/*
 * Declares an empty InventorySite whose members all come from TrackedMasterEntity.
 */
namespace RenreRix.Models
{
    public class InventorySite : TrackedMasterEntity
    {
    }
}
