// Stand-in for the SimpleJSON parser, handing the parsing on to System.Text.Json. A missing key
// reads as an empty node: null as a string and 0 as a number.
using System.Globalization;
using System.Text.Json;

namespace SimpleJSON
{
	public class JSONNode
	{
		readonly JsonElement? element;

		internal JSONNode(JsonElement? element)
		{
			this.element = element;
		}

		public JSONNode this[string key]
		{
			get
			{
				if (element.HasValue && element.Value.ValueKind == JsonValueKind.Object && element.Value.TryGetProperty(key, out JsonElement child))
					return new JSONNode(child);
				return new JSONNode(null);
			}
		}

		public JSONNode this[int index]
		{
			get
			{
				// A negative index reaches JsonElement's indexer, which throws; SimpleJSON gives
				// an empty node.
				if (element.HasValue && element.Value.ValueKind == JsonValueKind.Array && index < element.Value.GetArrayLength())
					return new JSONNode(element.Value[index]);
				return new JSONNode(null);
			}
		}

		public int Count
		{
			get { return element.HasValue && element.Value.ValueKind == JsonValueKind.Array ? element.Value.GetArrayLength() : 0; }
		}

		public int AsInt
		{
			get
			{
				if (!element.HasValue)
					return 0;
				JsonElement e = element.Value;
				if (e.ValueKind == JsonValueKind.Number)
					return (int)e.GetDouble();
				if (e.ValueKind == JsonValueKind.String && double.TryParse(e.GetString(), NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
					return (int)d;
				return 0;
			}
		}

		public static implicit operator string(JSONNode node)
		{
			if (node == null || !node.element.HasValue)
				return null;
			JsonElement e = node.element.Value;
			// Objects and arrays give raw JSON text; SimpleJSON gives an empty string.
			return e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();
		}
	}

	public static class JSON
	{
		public static JSONNode Parse(string text)
		{
			using (JsonDocument document = JsonDocument.Parse(text))
				return new JSONNode(document.RootElement.Clone());
		}
	}
}
