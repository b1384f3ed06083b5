/*
 * Base ICommand whose virtual Execute does nothing until a subclass overrides it.
 */
using UnityEngine;

public class ControllerCommand : ICommand {
	public ControllerCommand() {
	}
	public virtual void Execute(IMessage message) {
	}
}
