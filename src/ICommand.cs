/// <summary>
/// A command runs once per message sent under the name it is registered for.
/// </summary>
public interface ICommand {
    void Execute(IMessage message);
}
