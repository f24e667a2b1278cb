/*
 * Describes a build's outcome, output location, size, timing, error and warning counts, scenes and
 * per-asset sizes, and stores it as JSON. ToFile writes the report to a path, replacing any
 * existing file and creating missing folders; FromFile reads it back with the same serializer
 * settings, so the result enum round-trips by name.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace UnityDefine
{
    public struct AssetSummary
    {
        public string AssetPath { get; set; }
        public double SizeInMB { get; set; }
    }

    public class UnityBuildReport
    {
        public BuildResult Result { get; set; }
        public string OutputPath { get; set; }
        public double TotalSize { get; set; }
        public double TotalTime { get; set; }
        public int ErrorCount { get; set; }
        public int WarningCount { get; set; }
        public List<string> Scenes { get; set; }
        public List<AssetSummary> Assets { get; set; }

        /// <summary>
        /// Built fresh on each access; the enum converter writes Result as its name, such as
        /// Succeeded, instead of a number.
        /// </summary>
        static JsonSerializerSettings JsonSerializerSettings
        {
            get
            {
                return new JsonSerializerSettings()
                {
                    Converters =
                    {
                        new StringEnumConverter(),
                    },
                    Formatting = Formatting.Indented,
                };
            }
        }

        public void ToFile(XHelper.AbsolutePath path)
        {
            if (File.Exists(path.Value))
            {
                File.Delete(path.Value);
            }
            var dirPath = path.FileToDirectoryPath;
            // Creates the parent folder first, since writing into a missing directory would throw.
            if (!Directory.Exists(dirPath.Value))
            {
                Directory.CreateDirectory(dirPath.Value);
            }
            string json = JsonConvert.SerializeObject(this, JsonSerializerSettings);
            File.WriteAllText(path.Value, json, Encoding.UTF8);
        }

        public static UnityBuildReport FromFile(XHelper.AbsolutePath path)
        {
            if (!File.Exists(path.Value))
            {
                // A missing file gives null rather than an exception, so callers must check the
                // result.
                return null;
            }
            string json = File.ReadAllText(path.Value);
            return JsonConvert.DeserializeObject<UnityBuildReport>(json, JsonSerializerSettings);
        }
    }
}
