namespace DralaRel.Shared.Models;

/// <summary>Installation directory and shortcut behavior.</summary>
/// <param name="ProgramFilesFolderName">Folder name for the installation directory.</param>
public record InstallSection(
    string ProgramFilesFolderName,
    bool CreateDesktopShortcut,
    bool CreateStartMenuShortcut,
    bool CleanupTempAfterInstall = true);
