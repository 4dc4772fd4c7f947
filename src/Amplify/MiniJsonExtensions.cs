namespace Amplify {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// MiniJSON extension methods
    /// </summary>
    public static class MiniJsonExtensions {
        /// <summary>
        /// Turns a hashtable into its counterpart json object.
        /// </summary>
        /// <returns>The json.</returns>
        /// <param name="obj">Object.</param>
        public static string toJson(this Hashtable obj) {
            // The Hashtable is passed straight to MiniJSON.jsonEncode, so the output depends
            // entirely on that encoder.
            return MiniJSON.jsonEncode(obj);
        }
		
        /// <summary>
        /// Turns a dictionary into its counterpart json object.
        /// </summary>
        /// <returns>The json.</returns>
        /// <param name="obj">Object.</param>
        public static string toJson(this Dictionary<string, string> obj) {
            return MiniJSON.jsonEncode(obj);
        }
		
        /// <summary>
        /// Converts valid json string into an arraylist.
        /// </summary>
        /// <returns>The list from json.</returns>
        /// <param name="json">Json.</param>
        public static ArrayList arrayListFromJson(this string json) {
            // The cast uses "as", so the result is null whenever the decoded root is not an
            // ArrayList, for example a JSON object.
            return MiniJSON.jsonDecode(json) as ArrayList;
        }
		
        /// <summary>
        /// Converts valid json string into an hashtable.
        /// </summary>
        /// <returns>The list from json.</returns>
        /// <param name="json">Json.</param>
        public static Hashtable hashtableFromJson(this string json) {
            // Likewise this is null when the decoded root is not a Hashtable, for example a JSON
            // array.
            return MiniJSON.jsonDecode(json) as Hashtable;
        }
    }
}
