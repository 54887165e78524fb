/*
 * Describes the optional banner lists for install, download and completed screens, plus a version.
 */
using System.Collections.Generic;

namespace DralaRel.Shared.Models
{
    public record BannerManifest(
        string? Version = null,
        IReadOnlyList<string>? Install = null,
        IReadOnlyList<string>? Download = null,
        IReadOnlyList<string>? Completed = null
    );
}
