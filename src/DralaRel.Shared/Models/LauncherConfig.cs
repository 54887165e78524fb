/*
 * Groups launcher settings into nested records: the game, download, install and launcher sections
 * are required, and the rest are optional.
 */
namespace DralaRel.Shared.Models;

/// <summary>
/// Ui, Logging, Preflight, Branding, Links, Customer and Version default to null when not supplied.
/// </summary>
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

/// <summary>
/// ExpectedSizeBytes has no default, so it must be passed even when it is null; ArchiveFormat
/// defaults to "zip".
/// </summary>
public record DownloadSection(
    string Url,
    long? ExpectedSizeBytes,
    string? ExpectedSha256 = null,
    string? ManifestUrl = null,
    string ArchiveFormat = "zip",
    int? Parts = null,
    string? CustomerConfigUrl = null);

/// <param name="Url">Optional brand website.</param>
public record BrandingSection(string? Url = null);

/// <param name="Support">A mailto: or https:// address.</param>
public record LinksSection(
    string? Website = null,
    string? Discord = null,
    string? Support = null);

/// <summary>
/// Carries no data, so any two instances of this exact type compare equal under record equality.
/// </summary>
public record CustomerSection();
