// Stand-in for Unity's AndroidJavaClass: there is no Java here, so calls are logged and kept in AndroidJavaClass.calls.
using System;
using System.Collections.Generic;

public class AndroidJavaClass : IDisposable
{
	public static readonly List<(string className, string methodName, object[] args)> calls = new List<(string, string, object[])>();
	readonly string m_ClassName;

	public AndroidJavaClass(string className) { m_ClassName = className; }

	public void CallStatic(string methodName, params object[] args)
	{
		args = args ?? new object[0];
		lock (calls) calls.Add((m_ClassName, methodName, args));
		UnityEngine.Debug.Log("AndroidJavaClass " + m_ClassName + "." + methodName + "(" + string.Join(", ", args) + ")");
	}

	public void Dispose() { }
}
