// Stand-in for the JSONObject library: a JSON tree parsed through System.Text.Json.
using System.Collections.Generic;
using System.Text.Json;

public class JSONObject
{
	public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL }

	public Type type = Type.NULL;
	public List<JSONObject> list = new List<JSONObject>();
	public List<string> keys = new List<string>();
	public string str;
	public double n;
	public bool b;

	// Invalid text gives a NULL object (no exception), as the library does.
	public JSONObject(string str, int maxDepth = -2, bool storeExcessLevels = false, bool strict = false)
	{
		try
		{
			// The maxDepth, storeExcessLevels and strict arguments are ignored in this stub, so
			// every nesting level is parsed, whereas the library can stop parsing at maxDepth.
			using (JsonDocument doc = JsonDocument.Parse(str ?? ""))
			{
				Fill(doc.RootElement);
			}
		}
		catch (JsonException)
		{
			type = Type.NULL;
		}
	}

	JSONObject(JsonElement e) { Fill(e); }

	void Fill(JsonElement e)
	{
		switch (e.ValueKind)
		{
			case JsonValueKind.Object:
				type = Type.OBJECT;
				foreach (JsonProperty p in e.EnumerateObject())
				{
					keys.Add(p.Name);
					list.Add(new JSONObject(p.Value));
				}
				break;
			case JsonValueKind.Array:
				type = Type.ARRAY;
				foreach (JsonElement c in e.EnumerateArray()) list.Add(new JSONObject(c));
				break;
			case JsonValueKind.String:
				type = Type.STRING;
				str = e.GetString();
				break;
			case JsonValueKind.Number:
				type = Type.NUMBER;
				str = e.GetRawText();
				n = e.GetDouble();
				break;
			case JsonValueKind.True:
			case JsonValueKind.False:
				type = Type.BOOL;
				b = e.GetBoolean();
				break;
		}
	}

	public bool IsArray { get { return type == Type.ARRAY; } }

	public JSONObject this[string key]
	{
		get
		{
			int i = type == Type.OBJECT ? keys.IndexOf(key) : -1;
			return i < 0 ? null : list[i];
		}
	}
}
