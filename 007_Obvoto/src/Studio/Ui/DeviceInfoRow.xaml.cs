/*
 * A form row that shows a title and a value, and can optionally make the value editable in a text
 * box. Focus on the text box records the current text as a baseline and turns on an edit flag.
 * Enter or loss of focus then commits the edit through one method. That method raises ValueEdited
 * with the baseline and the new text, then resets the box to Value. The control never changes
 * Value itself.
 */
using System;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Provider;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Text;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace Obvoto.Studio.Ui
{
    public sealed partial class DeviceInfoRow
    {
        /// <summary>
        /// Title, Value and both automation id properties are strings that default to null.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(DeviceInfoRow), new PropertyMetadata(null));

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(string), typeof(DeviceInfoRow), new PropertyMetadata(null));

        public string Value
        {
            get => (string)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public static readonly DependencyProperty TitleAutomationIdProperty = DependencyProperty.Register("TitleAutomationId", typeof(string), typeof(DeviceInfoRow), new PropertyMetadata(null));

        public string TitleAutomationId
        {
            get => (string)GetValue(TitleAutomationIdProperty);
            set => SetValue(TitleAutomationIdProperty, value);
        }

        public static readonly DependencyProperty ValueAutomationIdProperty = DependencyProperty.Register("ValueAutomationId", typeof(string), typeof(DeviceInfoRow), new PropertyMetadata(null));

        public string ValueAutomationId
        {
            get => (string)GetValue(ValueAutomationIdProperty);
            set => SetValue(ValueAutomationIdProperty, value);
        }

        /// <summary>
        /// Defaults to false, so a row is read-only unless this is set.
        /// </summary>
        public static readonly DependencyProperty IsValueEditableProperty = DependencyProperty.Register("IsValueEditable", typeof(bool), typeof(DeviceInfoRow), new PropertyMetadata(false));

        public bool IsValueEditable
        {
            get => (bool)GetValue(IsValueEditableProperty);
            set => SetValue(IsValueEditableProperty, value);
        }

        /// <summary>
        /// Raised only by CommitValueEdit; the old text is the baseline taken on focus, or the text
        /// left by the previous commit.
        /// </summary>
        public event EventHandler<TextChangedExtEventArgs>? ValueEdited;

        /// <summary>
        /// Defaults to 100; the code here only stores it.
        /// </summary>
        public static readonly DependencyProperty ValueMaxLengthProperty = DependencyProperty.Register("ValueMaxLength", typeof(int), typeof(DeviceInfoRow), new PropertyMetadata(100));

        public int ValueMaxLength
        {
            get => (int)GetValue(ValueMaxLengthProperty);
            set => SetValue(ValueMaxLengthProperty, value);
        }

        public bool Not(bool value)
        {
            return !value;
        }

        public DeviceInfoRow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The flag is true from focus until the next commit, and _originalValue is the text that
        /// commit compares against.
        /// </summary>
        private bool _isValueEditActive = false;
        private string _originalValue = string.Empty;

        /// <summary>
        /// Taking the baseline here means the old text in ValueEdited reflects the box as it was
        /// when editing began.
        /// </summary>
        private void OnValueTextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            _originalValue = EditableValueControl.Text;
            _isValueEditActive = true;
        }

        /// <summary>
        /// Marking Enter handled stops it from reaching other handlers; other keys are left alone.
        /// </summary>
        private void OnValueTextBoxKeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                CommitValueEdit();
                e.Handled = true;
            }
        }

        private void OnValueTextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            CommitValueEdit();
        }

        /// <summary>
        /// For example, focus on "A", type "AB", press Enter: the event carries ("A","AB"), the box
        /// reverts to Value, and the later focus loss returns early because the flag is off and the
        /// text matches.
        /// </summary>
        private void CommitValueEdit()
        {
            // Enter commits and then focus loss commits again, so the second call does nothing
            // unless the text changed since the first. The flag is cleared and the baseline moved
            // before the event is raised, so a handler that moves focus cannot report the same
            // edit twice.
            if (!_isValueEditActive && EditableValueControl.Text == _originalValue) return;
            _isValueEditActive = false;

            // While the flag is set, the event fires even with unchanged text, so focus on "A"
            // then Enter reports ("A","A").
            string newText = EditableValueControl.Text;
            string oldText = _originalValue;
            _originalValue = newText;
            ValueEdited?.Invoke(this, new TextChangedExtEventArgs(oldText, newText));

            // Revert the text box; the controlling viewmodel is responsible for updating Value
            EditableValueControl.Text = Value;
            // Resyncing the baseline to the reverted text keeps the next focus loss from seeing a
            // spurious change.
            _originalValue = EditableValueControl.Text;
        }
    }
}
