/*
 * Handles a socket message: it ignores a null body, otherwise unpacks the body as an int-keyed
 * pair and passes key and value to CallMethod with Network and OnSocket.
 */
using System.Collections.Generic;
using LuaFramework;
public class SocketCommand : ControllerCommand {
    public override void Execute(IMessage message) {
        object obj = message.Body;
        if (obj == null) {
            return;
        }
        KeyValuePair<int, object> data = (KeyValuePair<int, object>)obj;
        LuaFramework.Util.CallMethod("Network", "OnSocket",data.Key, data.Value);
    }
}
