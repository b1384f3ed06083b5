/// <summary>
/// Receives the messages it is registered for through Facade.RegisterMessage.
/// </summary>
public interface IView {
    void OnMessage(IMessage message);
}
