// Stand-in for Amplify's MiniJSON: hands on to System.Text.Json, giving Hashtable, ArrayList, double, string, bool and null.
namespace Amplify
{
	using System.Collections;
	using System.Text.Json;

	public static class MiniJSON
	{
		public static string jsonEncode(object json)
		{
			return JsonSerializer.Serialize(json);
		}

		public static object jsonDecode(string json)
		{
			using (var document = JsonDocument.Parse(json))
			{
				return Convert(document.RootElement);
			}
		}

		static object Convert(JsonElement element)
		{
			switch (element.ValueKind)
			{
				case JsonValueKind.Object:
					var table = new Hashtable();
					foreach (var property in element.EnumerateObject())
					{
						table[property.Name] = Convert(property.Value);
					}
					return table;
				case JsonValueKind.Array:
					var list = new ArrayList();
					foreach (var item in element.EnumerateArray())
					{
						list.Add(Convert(item));
					}
					return list;
				case JsonValueKind.Number:
					return element.GetDouble();
				case JsonValueKind.String:
					return element.GetString();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				default:
					return null;
			}
		}
	}
}
