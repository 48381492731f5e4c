namespace BelraTro;

/// <summary>
/// T is the wire shape; changing it needs a matching front end change.
/// </summary>
public interface ISerializable<T>
{
    // must specifically parallel and mirror front end Deserialize
    public T Serialize();
}
