using System.ComponentModel;

namespace Obvoto.Studio.Common.Ui;

/// <summary>
/// A settings view model whose expansion state is managed by its parent.
/// </summary>
public interface IExpandable : INotifyPropertyChanged
{
  /// <summary>
  /// True when the group can be expanded, so the expander header
  /// shows a chevron.
  /// </summary>
  bool IsExpandable { get; }

  /// <summary>
  /// True when the group's items are currently listed. <see cref="IsExpandable"/>
  /// groups hide their items when this is set to false.
  /// </summary>
  bool IsExpanded { get; set; }
}
