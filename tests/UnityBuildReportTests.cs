/*
 * Checks that UnityBuildReport survives a JSON round trip, stores Result by name, returns null for
 * a missing file, and reads a file that has no Result as Unknown.
 */
using System.Collections.Generic;
using System.IO;
using UnityDefine;
using XHelper;
using Xunit;

public class UnityBuildReportTests
{
    /// <summary>
    /// Each call names a new random folder under the temp path without creating it.
    /// </summary>
    static string TempDir() => Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    [Fact]
    public void ToFileThenFromFileKeepsEveryField()
    {
        var path = new AbsolutePath(Path.Combine(TempDir(), "a", "report.json"));
        // The folder "a" does not exist yet, so ToFile must create it, and the next write replaces
        // this file.
        new UnityBuildReport().ToFile(path);
        var report = new UnityBuildReport
        {
            Result = BuildResult.Failed,
            OutputPath = "Builds/Game",
            TotalSize = 12.5,
            TotalTime = 3.25,
            ErrorCount = 2,
            WarningCount = 7,
            Scenes = new List<string> { "Main.unity" },
            Assets = new List<AssetSummary> { new AssetSummary { AssetPath = "a.png", SizeInMB = 1.5 } },
        };
        report.ToFile(path);

        // Result is written as its enum name, not as a number.
        Assert.Contains("\"Result\": \"Failed\"", File.ReadAllText(path.Value));
        var loaded = UnityBuildReport.FromFile(path);
        Assert.Equal(
            (report.Result, report.OutputPath, report.TotalSize, report.TotalTime, report.ErrorCount, report.WarningCount),
            (loaded.Result, loaded.OutputPath, loaded.TotalSize, loaded.TotalTime, loaded.ErrorCount, loaded.WarningCount));
        Assert.Equal(report.Scenes, loaded.Scenes);
        Assert.Equal(report.Assets, loaded.Assets);

        // Writing to a bare file name puts the file in the current directory.
        report.ToFile(new AbsolutePath("report.json"));
        Assert.True(File.Exists("report.json"));
    }

    [Fact]
    public void FromFileGivesNullForNoFileAndUnknownForNoResult()
    {
        var dir = TempDir();
        // Nothing has created the folder yet, so FromFile gives null here rather than throwing.
        Assert.Null(UnityBuildReport.FromFile(new AbsolutePath(Path.Combine(dir, "none.json"))));

        Directory.CreateDirectory(dir);
        var path = Path.Combine(dir, "report.json");
        File.WriteAllText(path, "{\"ErrorCount\": 1}");
        var report = UnityBuildReport.FromFile(new AbsolutePath(path));
        Assert.Equal((BuildResult.Unknown, 1), (report.Result, report.ErrorCount));
    }
}
