/// <summary>
/// A named message with an optional body and type, as commands and views receive it.
/// </summary>
public interface IMessage {
    string Name { get; }
    object Body { get; set; }
    string Type { get; set; }
}
