namespace DralaRel.Shared.Models;

/// <summary>User-facing UI options.</summary>
/// <param name="Theme">Optional theme settings.</param>
/// <param name="Banners">Optional banner settings.</param>
/// <param name="DefaultLanguage">Initial language when auto-detection doesn't apply or has been overridden.</param>
/// <param name="AllowLanguageChange">If false, the language cannot be changed.</param>
/// <param name="AutoDetectLanguage">When true, the installer detects Windows's OS language on startup. The config's DefaultLanguage is then a fallback for cultures not in the supported list.</param>
public record UiSection(
    string? DefaultLanguage = null,
    bool AllowLanguageChange = true,
    bool AutoDetectLanguage = true,
    ThemeSection? Theme = null,
    BannersSection? Banners = null);

/// <param name="Mode">"user-choice" | "random-per-session" | "random-per-installation" | "fixed".</param>
/// <param name="ThemeId">Theme identifier, used when mode == "fixed".</param>
/// <param name="PrimaryColor">Optional primary color override.</param>
/// <param name="AccentColor">Optional accent color override.</param>
public record ThemeSection(
    string Mode = "user-choice",
    string? ThemeId = "gold_dynasty",
    string? PrimaryColor = null,
    string? AccentColor = null);

/// <summary>
/// With no members, all instances are equal under record value equality, so the only distinction
/// UiSection.Banners can carry is whether it is null or present.
/// </summary>
public record BannersSection();
