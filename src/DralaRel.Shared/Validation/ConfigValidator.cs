/*
 * Checks a launcher configuration and returns every problem found, each tagged with a dotted
 * config path, a message and a severity. Validate does not stop at the first problem, and it uses
 * IsValidUrl for each URL field. HasErrors then decides whether any returned issue is blocking.
 * Missing required fields are errors, while missing integrity data and a malformed branding URL
 * are only warnings.
 */
using System;
using System.Collections.Generic;
using DralaRel.Shared.Models;

namespace DralaRel.Shared.Validation
{
    public static class ConfigValidator
    {
        public record ValidationIssue(string Path, string Message, Severity Severity);
        public enum Severity { Error, Warning }

        public static IReadOnlyList<ValidationIssue> Validate(LauncherConfig config)
        {
            var issues = new List<ValidationIssue>();

            // A null config yields a single root error and skips every other check.
            if (config == null) { issues.Add(new("(root)", "Config null", Severity.Error)); return issues; }

            if (string.IsNullOrWhiteSpace(config.Game?.Name))
                issues.Add(new("game.name", "Oyun adı boş olamaz", Severity.Error));
            if (string.IsNullOrWhiteSpace(config.Game?.ExecutableName))
                issues.Add(new("game.executableName", "Oyun EXE adı boş olamaz", Severity.Error));

            var dlUrl = config.Download?.Url;
            // Empty and malformed URLs are reported separately under the same path, so
            // download.url gets at most one issue.
            if (string.IsNullOrWhiteSpace(dlUrl)) issues.Add(new("download.url", "İndirme URL'si boş olamaz", Severity.Error));
            else if (!IsValidUrl(dlUrl)) issues.Add(new("download.url", "Geçersiz URL formatı", Severity.Error));

            // Missing size or hash data is only a warning, because the download can still run,
            // just without that check afterwards.
            if (config.Download?.ExpectedSizeBytes == null)
                issues.Add(new("download.expectedSizeBytes", "Beklenen boyut yok — indirme sonrası boyut kontrolü yapılmaz", Severity.Warning));
            if (string.IsNullOrWhiteSpace(config.Download?.ExpectedSha256))
                issues.Add(new("download.expectedSha256", "SHA256 yok — dosya bütünlüğü doğrulanmaz", Severity.Warning));

            if (string.IsNullOrWhiteSpace(config.Install?.ProgramFilesFolderName))
                issues.Add(new("install.programFilesFolderName", "Program Files klasör adı boş olamaz", Severity.Error));

            if (string.IsNullOrWhiteSpace(config.Launcher?.ProcessName))
                issues.Add(new("launcher.processName", "Process adı boş olamaz", Severity.Error));

            var website = config.Links?.Website;
            // Link fields are optional: empty values pass, and only non-empty ones must parse with
            // an allowed scheme.
            if (!string.IsNullOrWhiteSpace(website) && !IsValidUrl(website))
                issues.Add(new("links.website", "Geçersiz URL", Severity.Error));
            var discord = config.Links?.Discord;
            if (!string.IsNullOrWhiteSpace(discord) && !IsValidUrl(discord))
                issues.Add(new("links.discord", "Geçersiz URL", Severity.Error));
            var support = config.Links?.Support;
            if (!string.IsNullOrWhiteSpace(support) && !IsValidUrl(support))
                issues.Add(new("links.support", "Geçersiz URL (mailto: veya https:// olabilir)", Severity.Error));

            var brandingUrl = config.Branding?.Url;
            if (!string.IsNullOrWhiteSpace(brandingUrl) && !IsValidUrl(brandingUrl))
                issues.Add(new("branding.url", "Geçersiz URL", Severity.Warning));

            return issues;
        }

        public static bool IsValidUrl(string url)
        {
            if (string.IsNullOrWhiteSpace(url)) return false;
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri)) return false;
            // Uri.Scheme comes back lowercase, so an upper-case HTTPS prefix still passes, while
            // an ftp URL is rejected.
            return uri.Scheme == "http" || uri.Scheme == "https" || uri.Scheme == "mailto" || uri.Scheme == "discord";
        }

        public static bool HasErrors(IEnumerable<ValidationIssue> issues)
        {
            // Returns true at the first Error. A list holding only warnings, or an empty list,
            // gives false.
            foreach (var i in issues) if (i.Severity == Severity.Error) return true;
            return false;
        }
    }
}
