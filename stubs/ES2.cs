// Stand-in for the save library class ES2: each tag is a JSON file in the temp folder.
using System.IO;
using System.Text.Json;

public static class ES2 {
	static JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

	static string PathOf (string tag) {
		return Path.Combine (Path.GetTempPath (), "ES2-" + tag + ".json");
	}

	public static void Save<T> (T value, string tag) {
		File.WriteAllText (PathOf (tag), JsonSerializer.Serialize (value, options));
	}

	public static T Load<T> (string tag) {
		return File.Exists (PathOf (tag)) ? JsonSerializer.Deserialize<T> (File.ReadAllText (PathOf (tag)), options) : default (T);
	}
}
