namespace Obvoto.BaseClasses.Core.Wrapper;

/// <summary>The size of a drive and how much of it is free.</summary>
public readonly record struct DiskSpace(ulong TotalBytes, ulong FreeBytes)
{
    /// <summary>The used share of the drive, from 0 to 1; 0 for a drive of unknown size.</summary>
    public double UsedSpacePercentage => TotalBytes == 0 ? 0 : (double)(TotalBytes - FreeBytes) / TotalBytes;
}
