/*
 * Loads the build report named by the first argument, prints its summary, scenes and assets, then
 * saves it to the second path.
 */
using System;
using UnityDefine;
using XHelper;

var report = UnityBuildReport.FromFile(new AbsolutePath(args[0]));
if (report == null)
{
    Console.WriteLine($"No report at {args[0]}");
    return 1;
}
Console.WriteLine($"{report.Result}: {report.OutputPath}, {report.ErrorCount} errors, {report.WarningCount} warnings");
// The null-conditional skips the listing when Scenes or Assets is null.
report.Scenes?.ForEach(scene => Console.WriteLine($"scene: {scene}"));
report.Assets?.ForEach(asset => Console.WriteLine($"asset: {asset.AssetPath} ({asset.SizeInMB} MB)"));
report.ToFile(new AbsolutePath(args[1]));
return 0;
