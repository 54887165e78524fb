/*
 * Exercises the config validator against hand-built LauncherConfig records and against camelCase
 * JSON read with web serializer defaults. Valid() builds a config that produces no issues. Each
 * test alters it with a `with` expression, so every asserted issue comes only from the changed
 * fields. Paths filters the validator's output by severity but keeps its order, so the array
 * assertions check both which fields are flagged and the order in which they are reported. The
 * JSON tests check that properties bind by name and that absent values fall back to defaults.
 */
using System.Linq;
using System.Text.Json;
using DralaRel.Shared.Models;
using DralaRel.Shared.Validation;
using Xunit;
using static DralaRel.Shared.Validation.ConfigValidator;

namespace DralaRel.Shared.Tests;

public class ConfigValidatorTests
{
    /// <summary>
    /// Web defaults use camelCase names and case-insensitive matching, which lets the lowercase
    /// JSON keys bind to the record properties.
    /// </summary>
    static readonly JsonSerializerOptions Web = new(JsonSerializerDefaults.Web);

    /// <summary>
    /// Every required field is non-blank, the URL is absolute https, and size and hash are present.
    /// Links and Branding are not passed, which is why the result is empty.
    /// </summary>
    static LauncherConfig Valid() => new(
        new GameSection("Drala", "desc", "Drala.exe", "drala.ico"),
        new DownloadSection("https://cdn.example.com/game.zip", 1024, "abc123"),
        new InstallSection("Drala", true, true),
        new LauncherSection("DralaLauncher"));

    /// <summary>
    /// Where keeps the validator's order, so comparing to an array checks order as well as
    /// membership.
    /// </summary>
    static string[] Paths(LauncherConfig config, Severity severity) =>
        Validate(config).Where(i => i.Severity == severity).Select(i => i.Path).ToArray();

    [Fact]
    public void ValidConfigHasNoIssues() => Assert.Empty(Validate(Valid()));

    [Fact]
    public void BlankRequiredFieldsAreErrorsAtTheirPaths()
    {
        // A single space, not an empty string, shows that whitespace-only text counts as blank.
        const string blank = " ";
        var config = Valid() with
        {
            Game = new GameSection(blank, "desc", blank, "icon"),
            Download = Valid().Download with { Url = blank },
            Install = new InstallSection(blank, true, true),
            Launcher = new LauncherSection(blank),
        };

        // Errors come out section by section: game, then download, install and launcher.
        Assert.Equal(
            new[] { "game.name", "game.executableName", "download.url", "install.programFilesFolderName", "launcher.processName" },
            Paths(config, Severity.Error));
    }

    [Fact]
    public void InvalidDownloadUrlIsAnError()
    {
        // Assert.Single shows that a relative URL gives exactly one issue, the format error, and
        // no blank-field error.
        var issue = Assert.Single(Validate(Valid() with { Download = Valid().Download with { Url = "game.zip" } }));
        Assert.Equal(new ValidationIssue("download.url", "Geçersiz URL formatı", Severity.Error), issue);
    }

    [Fact]
    public void MissingSizeAndShaAreWarningsOnly()
    {
        // The size is passed as null and the hash is left out, and each of them yields only a
        // warning.
        var config = Valid() with { Download = new DownloadSection("https://cdn.example.com/game.zip", null) };

        Assert.Equal(new[] { "download.expectedSizeBytes", "download.expectedSha256" }, Paths(config, Severity.Warning));
        // Warnings alone keep HasErrors false, so the example caller would return 0.
        Assert.False(HasErrors(Validate(config)));
    }

    [Fact]
    public void InvalidLinksAreErrorsAndInvalidBrandingIsAWarning()
    {
        var config = Valid() with
        {
            Links = new LinksSection("not a url", "ftp://discord.example", "support"),
            Branding = new BrandingSection("brand"),
        };

        Assert.Equal(new[] { "links.website", "links.discord", "links.support" }, Paths(config, Severity.Error));
        Assert.Equal(new[] { "branding.url" }, Paths(config, Severity.Warning));
        // An empty website and a null discord raise nothing, so blank optional links are skipped,
        // unlike blank required fields.
        Assert.Empty(Validate(Valid() with { Links = new LinksSection("", null, "mailto:help@example.com") }));
    }

    [Fact]
    public void NullConfigIsARootError()
    {
        // The null-forgiving operator only silences the compiler. The validator reports a root
        // error instead of throwing.
        var issue = Assert.Single(Validate(null!));
        Assert.Equal(("(root)", Severity.Error), (issue.Path, issue.Severity));
    }

    [Fact]
    public void ErrorsBlockAndWarningsDoNot()
    {
        Assert.True(HasErrors(new[] { new ValidationIssue("x", "w", Severity.Warning), new ValidationIssue("y", "e", Severity.Error) }));
        Assert.False(HasErrors(new[] { new ValidationIssue("x", "w", Severity.Warning) }));
    }

    /// <summary>
    /// Accepted URLs must be absolute with http, https, mailto or discord. ftp, relative paths and
    /// blanks fail.
    /// </summary>
    [Theory]
    [InlineData("http://example.com", true)]
    [InlineData("https://example.com/a?b=c", true)]
    [InlineData("mailto:help@example.com", true)]
    [InlineData("discord://invite/drala", true)]
    [InlineData("ftp://example.com", false)]
    [InlineData("game.zip", false)]
    [InlineData(" ", false)]
    public void IsValidUrlAcceptsOnlyAbsoluteKnownSchemes(string url, bool expected) =>
        Assert.Equal(expected, IsValidUrl(url));

    [Fact]
    public void ConfigReadsFromCamelCaseJsonWithEverySection()
    {
        const string json = """
        {
          "version": "1.2",
          "game": { "name": "Drala", "description": "d", "executableName": "Drala.exe", "iconName": "drala.ico" },
          "download": { "url": "https://cdn.example.com/game.zip", "expectedSizeBytes": 1024, "expectedSha256": "abc", "parts": 2 },
          "install": { "programFilesFolderName": "Drala", "createDesktopShortcut": true, "createStartMenuShortcut": false },
          "launcher": { "processName": "DralaLauncher" },
          "ui": { "defaultLanguage": "tr", "theme": { "mode": "fixed" }, "banners": {} },
          "logging": { "retainedFiles": 3 },
          "preflight": { "minimumWindowsBuild": 9200 },
          "branding": { "url": "brand" },
          "links": { "website": "nope", "discord": "discord://invite/x", "support": "mailto:s@example.com" },
          "customer": {}
        }
        """;

        var config = JsonSerializer.Deserialize<LauncherConfig>(json, Web)!;

        // Only two issues arise, and the links issue precedes the branding one. The valid discord
        // and mailto links add nothing.
        Assert.Equal(new[] { "links.website", "branding.url" }, Validate(config).Select(i => i.Path));
        // The JSON gives no themeId, so the expected value must come from a default.
        Assert.Equal(("fixed", "gold_dynasty"), (config.Ui!.Theme!.Mode, config.Ui.Theme.ThemeId));
        // archiveFormat is absent from the JSON, so "zip" is its default.
        Assert.Equal((3, 9200, "zip"), (config.Logging!.RetainedFiles, config.Preflight!.MinimumWindowsBuild, config.Download.ArchiveFormat));
        Assert.Equal(("1.2", 2, false), (config.Version, config.Download.Parts, config.Install.CreateStartMenuShortcut));
        // Empty JSON objects still yield non-null section instances.
        Assert.NotNull(config.Ui.Banners);
        Assert.NotNull(config.Customer);
    }

    [Fact]
    public void ManifestsReadFromCamelCaseJson()
    {
        var download = JsonSerializer.Deserialize<DownloadManifest>("""
            { "version": "1.2", "url": "https://cdn.example.com/game.zip", "expectedSizeBytes": 10,
              "publishedAt": "2026-08-01T00:00:00Z", "partUrls": ["a", "b"] }
            """, Web)!;
        var banners = JsonSerializer.Deserialize<BannerManifest>("""{ "version": "3", "install": ["i.png"] }""", Web)!;

        // PublishedAt parses from an ISO 8601 string into a nullable value, and ArchiveFormat
        // defaults to "zip" here as well.
        Assert.Equal(("1.2", 10L, "zip", 2026), (download.Version, download.ExpectedSizeBytes, download.ArchiveFormat, download.PublishedAt!.Value.Year));
        Assert.Equal(new[] { "a", "b" }, download.PartUrls);
        Assert.Equal(("3", "i.png"), (banners.Version, banners.Install!.Single()));
    }
}
