namespace DralaRel.Shared.Models;

/// <summary>Launcher process inspection.</summary>
/// <param name="ProcessName">Process name to look for (no extension).</param>
public record LauncherSection(string ProcessName);
