namespace DralaRel.Shared.Models;

public record LauncherConfig(
    GameSection Game,
    DownloadSection Download,
    InstallSection Install,
    LauncherSection Launcher,
    UiSection? Ui = null,
    LoggingSection? Logging = null,
    PreflightSection? Preflight = null,
    BrandingSection? Branding = null,
    LinksSection? Links = null,
    CustomerSection? Customer = null,
    string? Version = null);

public record GameSection(
    string Name,
    string Description,
    string ExecutableName,
    string IconName);

public record DownloadSection(
    string Url,
    long? ExpectedSizeBytes,
    string? ExpectedSha256 = null,
    string? ManifestUrl = null,
    string ArchiveFormat = "zip",
    int? Parts = null,
    string? CustomerConfigUrl = null);
