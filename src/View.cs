using UnityEngine;

/// <summary>
/// A Base implementation of the <c>IView</c> interface.
/// </summary>
public class View : Base, IView {
	public View() {
	}
    /// <summary>
    /// Does nothing by default; subclasses override it to react to messages.
    /// </summary>
    public virtual void OnMessage(IMessage message) { }
}
