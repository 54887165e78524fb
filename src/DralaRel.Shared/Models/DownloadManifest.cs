/*
 * Holds the data that describes one downloadable release, as a positional record.
 */
using System;
using System.Collections.Generic;

namespace DralaRel.Shared.Models;

/// <summary>
/// Only Version and Url must be given; ArchiveFormat defaults to "zip", and Parts, PartUrls and
/// PartHashes stay null unless set.
/// </summary>
public record DownloadManifest(
    string Version,
    string Url,
    long? ExpectedSizeBytes = null,
    string? ExpectedSha256 = null,
    string? ReleaseNotes = null,
    DateTime? PublishedAt = null,
    string ArchiveFormat = "zip",
    int? Parts = null,
    IReadOnlyList<string>? PartUrls = null,
    IReadOnlyList<string>? PartHashes = null);
