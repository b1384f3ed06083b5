/*
 * Holds a named message with an optional body and type string. The name is fixed at construction,
 * while body and type stay settable. The shorter constructors chain to the three-argument one,
 * passing null for the missing parts, and ToString prints "null" for either missing value.
 */
using System;

public class Message : IMessage {
	private string m_name;
	private string m_type;
	private object m_body;

	public Message(string name)
		: this(name, null, null) {
	}

	public Message(string name, object body)
		: this(name, body, null) {
	}
	
	public Message(string name, object body, string type) {		
		m_name = name;
		m_body = body;
		m_type = type;
	}	
	
	public override string ToString() {
		string msg = "Notification Name: " + Name;
		msg += "\nBody:" + ((Body == null) ? "null" : Body.ToString());
		msg += "\nType:" + ((Type == null) ? "null" : Type);
		return msg;
	}

	/// <summary>
	/// Name
	/// </summary>
	public virtual string Name { get {
			return m_name;
		} }

	/// <summary>
	/// Body
	/// </summary>
	public virtual object Body { get {
			return m_body;
		} set {
			m_body = value;	
		} }

	/// <summary>
	/// Type
	/// </summary>
	public virtual string Type { get {
			return m_type;
		} set {
			m_type = value;
		} }
}
