// Stand-in for Android's org.json: JSON objects and arrays, kept as System.Text.Json nodes.
using System;
using System.Text.Json.Nodes;
using Android.Runtime;

namespace Org.Json
{
	[Register ("org/json/JSONException", DoNotGenerateAcw = true)]
	public class JSONException : Java.Lang.Exception
	{
		public JSONException (string message) : base (message) { }
	}

	[Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
	public partial class JSONObject : Java.Lang.Object
	{
		internal readonly JsonObject node;

		public JSONObject () { node = new JsonObject (); }
		internal JSONObject (JsonObject node) { this.node = node; }
		public JSONObject (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { node = new JsonObject (); }
		public JSONObject (string json)
		{
			try {
				node = JsonNode.Parse (json) as JsonObject;
			} catch (System.Text.Json.JsonException e) {
				throw new JSONException (e.Message);
			}
			if (node == null)
				throw new JSONException ("Value is not a JSONObject");
		}

		JsonNode Need (string name)
		{
			JsonNode v;
			if (!node.TryGetPropertyValue (name, out v) || v == null)
				throw new JSONException ("No value for " + name);
			return v;
		}

		public bool Has (string name) { return node.ContainsKey (name); }
		public int Length () { return node.Count; }
		public string GetString (string name) { var v = Need (name); return v is JsonValue ? v.ToString () : v.ToJsonString (); }
		public int GetInt (string name) { return int.Parse (GetString (name)); }
		public long GetLong (string name) { return long.Parse (GetString (name)); }
		public bool GetBoolean (string name) { return bool.Parse (GetString (name)); }
		public JSONObject GetJSONObject (string name) { var v = Need (name) as JsonObject; if (v == null) throw new JSONException (name + " is not a JSONObject"); return new JSONObject (v); }
		public JSONArray GetJSONArray (string name) { var v = Need (name) as JsonArray; if (v == null) throw new JSONException (name + " is not a JSONArray"); return new JSONArray (v); }
		public string OptString (string name) { return OptString (name, ""); }
		public string OptString (string name, string fallback) { return Has (name) && node [name] != null ? GetString (name) : fallback; }
		public int OptInt (string name) { int v; return int.TryParse (OptString (name), out v) ? v : 0; }
		public JSONObject Put (string name, string value) { node [name] = value; return this; }
		public JSONObject Put (string name, int value) { node [name] = value; return this; }
		public JSONObject Put (string name, long value) { node [name] = value; return this; }
		public JSONObject Put (string name, bool value) { node [name] = value; return this; }
		public JSONObject Put (string name, Java.Lang.Object value) { node [name] = value is JSONObject ? JsonNode.Parse (value.ToString ()) : value is JSONArray ? JsonNode.Parse (value.ToString ()) : value == null ? null : (JsonNode) value.ToString (); return this; }
		public override string ToString () { return node.ToJsonString (); }
	}

	[Register ("org/json/JSONArray", DoNotGenerateAcw = true)]
	public partial class JSONArray : Java.Lang.Object
	{
		internal readonly JsonArray node;

		public JSONArray () { node = new JsonArray (); }
		internal JSONArray (JsonArray node) { this.node = node; }
		public JSONArray (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { node = new JsonArray (); }
		public JSONArray (string json)
		{
			try {
				node = JsonNode.Parse (json) as JsonArray;
			} catch (System.Text.Json.JsonException e) {
				throw new JSONException (e.Message);
			}
			if (node == null)
				throw new JSONException ("Value is not a JSONArray");
		}

		public int Length () { return node.Count; }
		public JSONObject GetJSONObject (int index) { var v = node [index] as JsonObject; if (v == null) throw new JSONException ("Value at " + index + " is not a JSONObject"); return new JSONObject (v); }
		public string GetString (int index) { var v = node [index]; return v is JsonValue ? v.ToString () : v == null ? null : v.ToJsonString (); }
		public JSONArray Put (string value) { node.Add (value); return this; }
		public JSONArray Put (Java.Lang.Object value) { node.Add (value is JSONObject || value is JSONArray ? JsonNode.Parse (value.ToString ()) : (JsonNode) (value == null ? null : value.ToString ())); return this; }
		public override string ToString () { return node.ToJsonString (); }
	}
}
