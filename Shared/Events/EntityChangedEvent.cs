namespace Shared.Events
{
    /// <summary>
    /// Raised when an entity of type T changes.
    /// </summary>
    public class EntityChangedEvent<T>
    {
    }
}
