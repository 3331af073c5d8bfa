/*
 * Identifies a process by its ID, with a settable name and icon strings. Equality and hashing both
 * use ProcessID alone, so list lookups match a process regardless of its name or icons.
 */
using System;

namespace Obvoto.WaveCast.Models;
public record AudioProcess(UInt32 ProcessID)
{
    public String? ProcessName { get; set; }
    public String? ImageIcon { get; set; }
    public String? FontIcon { get; set; }

    // Required for "Contains", "IndexOf", and "Remove"
    public virtual bool Equals(AudioProcess? other)
    {
        if (other is null)
            return false;

        // A process whose name or icons changed still matches its earlier entry.
        return this.ProcessID == other.ProcessID;
    }

    public override int GetHashCode()
    {
        return this.ProcessID.GetHashCode();
    }

    public bool IsValid()
    {
        // A null ProcessName passes this check; only an empty string or a zero ID fails.
        return (this.ProcessName != String.Empty) && (this.ProcessID != 0);
    }

    public bool IsAllAudio()
    {
        // Reserved IDs are compared by number only, so any name or icon is accepted with them.
        return this.ProcessID == 12345;
    }

    public bool IsForeground()
    {
        return this.ProcessID == 321;
    }

    public bool HasFontIcon
    {
        get
        {
            // Null and empty icon strings are both treated as having no icon.
            return !String.IsNullOrEmpty(this.FontIcon);
        }
    }

    public bool HasImageIcon
    {
        get
        {
            return !String.IsNullOrEmpty(this.ImageIcon);
        }
    }

    public void Deconstruct(out UInt32 ProcessID)
    {
        ProcessID = this.ProcessID;
    }
}
