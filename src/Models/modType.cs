namespace RenreRix.Models
{
    public enum modType
    {
        api = (int)ERPContext.UpdateSource.WebAPI
    }
}
