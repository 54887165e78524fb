namespace DralaRel.Shared.Models;

/// <summary>Preflight checks.</summary>
/// <param name="MinimumWindowsBuild">Default 7600 = Windows 7.</param>
public record PreflightSection(int MinimumWindowsBuild = 7600, string MinimumWindowsDisplay = "Windows 7");
