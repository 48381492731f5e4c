namespace RenreRix.Models
{
    /// <summary>
    /// Declares no members; all state comes from TrackedMasterEntity.
    /// </summary>
    public class Invoice : TrackedMasterEntity
    {
    }
}
