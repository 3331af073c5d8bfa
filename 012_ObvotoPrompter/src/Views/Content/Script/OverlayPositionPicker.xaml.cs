/*
 * A WinUI user control that holds an OverlaysViewModel in a dependency property, so XAML can bind
 * one to it, and loads its markup when constructed.
 */
using Obvoto.Prompter.ViewModels.Content.Script;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;


using Windows.UI.Text;

using Colors = Microsoft.UI.Colors;

namespace Obvoto.Prompter.Views.Content.Script;

public sealed partial class OverlayPositionPicker : UserControl
{
   /// <summary>
   /// The default is null, so ViewModel reads null until a binding or a caller sets it.
   /// </summary>
   public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register( nameof(ViewModel), typeof(OverlaysViewModel), typeof(OverlayPositionPicker), new PropertyMetadata( null ) );

   public OverlaysViewModel ViewModel
   {
      get => (OverlaysViewModel)GetValue( ViewModelProperty );
      set => SetValue( ViewModelProperty, value );
   }

   public OverlayPositionPicker()
   {
      this.InitializeComponent();
   }
}
