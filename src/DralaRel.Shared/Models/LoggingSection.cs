namespace DralaRel.Shared.Models;

/// <summary>Install log configuration.</summary>
/// <param name="Folder">Where install.log is written. A default folder is used if null.</param>
public record LoggingSection(
    bool Enabled = true,
    string? Folder = null,
    int RetainedFiles = 7);
