/*
 * Pairs an event name with one untyped parameter, both set by the constructor.
 */
using System;

public class NotiData
{
	public String evName;
	public object evParam;
	
	public NotiData (String name, object param)
	{
		evName = name;
		evParam = param;
	}
}
