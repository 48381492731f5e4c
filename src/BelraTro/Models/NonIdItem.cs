namespace BelraTro.Models
{
    // Usually sub-parts/sub-components of larger items
    // ie Address is nice that its a separate class/object but
    // since a customer can only have one address its not really
    // a top level class/object and really is more of a slave
    // to the customer object. Its a non-id item
    public class NonIdItem : GenericItemBase
    {
        // Constructor
        public NonIdItem()
        {
        }
        // Update string value
        public virtual void SetStringValue(string sName, string sValue)
        {
            // Forwards to the inherited helper. Subclasses can override this virtual to route
            // their own field names before falling back here.
            SetStringValueInh(sName, sValue);
        }
        // Retrieve string value
        public virtual string GetStringValue(string sName)
        {
            return (GetStringValueInh(sName));
        }
    }
}
