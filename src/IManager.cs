/// <summary>
/// Marks the components that the facade keeps by name on the manager object.
/// </summary>
public interface IManager {
}
