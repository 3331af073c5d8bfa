using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Xaml.Interactivity;

namespace Obvoto.BaseClasses.WinUI.Ui.Behaviors;

/// <summary>
/// A behavior that displays a <see cref="ToolTip"/> containing the full text when it is trimmed.
/// </summary>
public sealed class TrimmedTextToolTipBehavior : Behavior<TextBlock>
{
	private long _textChangedToken;

	/// <inheritdoc />
	protected override void OnAttached()
	{
		base.OnAttached();

		this.AssociatedObject.IsTextTrimmedChanged += this.OnIsTextTrimmedChanged;
		// IsTextTrimmed may stay true while Text changes, so that event alone would leave stale
		// tooltip text. The token is kept for unregistering.
		this._textChangedToken = this.AssociatedObject.RegisterPropertyChangedCallback(TextBlock.TextProperty, this.OnTextChanged);

		// Sets the initial state, since neither handler fires for values already present at
		// attach.
		this.UpdateToolTip();
	}

	/// <inheritdoc />
	protected override void OnDetaching()
	{
		this.AssociatedObject.IsTextTrimmedChanged -= this.OnIsTextTrimmedChanged;
		this.AssociatedObject.UnregisterPropertyChangedCallback(TextBlock.TextProperty, this._textChangedToken);

		base.OnDetaching();
	}

	/// <summary>
	/// Called when the <see cref="TextBlock.IsTextTrimmed"/> property changes.
	/// </summary>
	private void OnIsTextTrimmedChanged(TextBlock sender, object args)
	{
		this.UpdateToolTip();
	}

	/// <summary>
	/// Called when the <see cref="TextBlock.Text"/> property changes.
	/// </summary>
	private void OnTextChanged(DependencyObject sender, DependencyProperty dp)
	{
		this.UpdateToolTip();
	}

	/// <summary>
	/// Updates the <see cref="ToolTip"/> content based on the current text and trimmed state.
	/// </summary>
	private void UpdateToolTip()
	{
		// Setting the tooltip to null when the text fits removes it, so a label that stops being
		// trimmed shows no tooltip. The trimmed text is read at each update, so the tooltip always
		// carries the current full text.
		ToolTipService.SetToolTip(this.AssociatedObject, this.AssociatedObject.IsTextTrimmed ? this.AssociatedObject.Text : null);
	}
}
