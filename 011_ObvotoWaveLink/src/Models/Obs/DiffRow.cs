namespace Obvoto.WaveLink.Models.Obs;

/// <summary>Single before/after row rendered by the restore-confirmation value preview: a label, the live value and the value that would be restored.</summary>
internal sealed record DiffRow(string Label, string Current, string Backup, string CurrentlyPrefix)
{
	/// <summary>Composites <see cref="Current"/> with the localized "Currently:" prefix so a single binding handles both label-and-value segments per row.</summary>
	public string CurrentlyText => string.Format(CurrentlyPrefix, Current);
}
