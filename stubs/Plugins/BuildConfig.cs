// Stand-in for the publisher's build-config SDK (AMConfigsParser): reads the build's parameters
// from the JSON file in StreamingAssets that ships with the game.
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace AMConfigsParser
{
	public class AMBuildParams
	{
		public string innerID { get; set; }
	}

	public static class AMParseJsonConfig
	{
		public static AMBuildParams GetAMBuildParams()
		{
			string path = Path.Combine(Application.streamingAssetsPath, "AMBuildConfig.json");
			return JsonSerializer.Deserialize<AMBuildParams>(File.ReadAllText(path));
		}
	}
}
