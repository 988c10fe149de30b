// Replacement for the SimpleJSON library, handing the parsing to System.Text.Json.
using System.Linq;
using System.Text.Json;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string aJSON) => string.IsNullOrEmpty(aJSON) ? null : new JSONNode(JsonDocument.Parse(aJSON).RootElement);
    }

    public class JSONNode
    {
        readonly JsonElement element;

        public JSONNode(JsonElement element) => this.element = element;

        /// <summary>
        /// A missing key gives a node with null text.
        /// </summary>
        public JSONNode this[string aKey] => element.ValueKind == JsonValueKind.Object && element.TryGetProperty(aKey, out JsonElement value) ? new JSONNode(value) : new JSONNode(default);

        public string Value => element.ValueKind switch
        {
            JsonValueKind.String => element.GetString(),
            JsonValueKind.Undefined or JsonValueKind.Null => null,
            _ => element.GetRawText()
        };

        public int AsInt => int.TryParse(Value, out int i) ? i : 0;

        /// <summary>
        /// Arrays count 0 here, unlike SimpleJSON, whose Count gives an array's element count.
        /// </summary>
        public int Count => element.ValueKind == JsonValueKind.Object ? element.EnumerateObject().Count() : 0;

        public static implicit operator string(JSONNode d) => d?.Value;
    }
}
