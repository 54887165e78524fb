// Example caller: validates a launcher config JSON file, e.g. launcher.json beside this file.
using System;
using System.IO;
using System.Text.Json;
using DralaRel.Shared.Models;
using DralaRel.Shared.Validation;

// Web defaults map camelCase keys such as "executableName" onto the model's properties.
var config = JsonSerializer.Deserialize<LauncherConfig>(File.ReadAllText(args[0]), new JsonSerializerOptions(JsonSerializerDefaults.Web));
var issues = ConfigValidator.Validate(config!);
foreach (var issue in issues)
    Console.WriteLine($"{issue.Severity}: {issue.Path}: {issue.Message}");
// Only errors give exit code 1; warnings are printed but still exit with 0.
return ConfigValidator.HasErrors(issues) ? 1 : 0;
