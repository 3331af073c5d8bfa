/*
 * User control that stores a VoiceSyncViewModel in a dependency property, so it can be set through
 * the XAML property system, and loads its XAML layout when constructed.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Microsoft.UI.Text;
using CommunityToolkit.WinUI.Controls;

namespace Obvoto.Prompter.Views.Content.Script;

public sealed partial class VoiceSyncView : UserControl
{
    /// <summary>
    /// The null default means ViewModel reads null until a value is assigned.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(
            nameof(ViewModel),
            typeof(VoiceSyncViewModel),
            typeof(VoiceSyncView),
            new PropertyMetadata(null));

    /// <summary>
    /// Reads and writes go through the dependency property store rather than a backing field.
    /// </summary>
    internal VoiceSyncViewModel? ViewModel
    {
        get => (VoiceSyncViewModel?)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public VoiceSyncView()
    {
        InitializeComponent();
    }
}
