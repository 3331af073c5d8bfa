#pragma warning disable CS0108 // hides inherited member
#pragma warning disable CS0649 // Field '...' is never assigned to, and will always have its default value null
#pragma warning disable CS8305 // Experimental
#pragma warning disable CS9714 // Partial member cannot have initializer (https://github.com/dotnet/roslyn/issues/80225)
#pragma warning disable CS9193 // error CS9193: Argument 1 should be a variable because it is passed to a 'ref readonly' parameter
#pragma warning disable 649 // Field 'XX' is never assigned to, and will always have its default value null 
#pragma warning disable CA1060  // Flags missing XAML libraries.
#pragma warning disable SA1000
#pragma warning disable SA1009
namespace Obvoto.Studio.Ui.Dialogs
{
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IUIElementOverrides")]
    internal sealed class ResetToFactoryDefaultsDialog: global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {


        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "GeneratedCodeAttribute is only used to apply the ExcludeFromCodeCoverageAttribute, but the suppression itself should be left untouched.")]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        private bool _contentLoaded;


        public ResetToFactoryDefaultsDialog()
        {
            InitializeComponent();

        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "GeneratedCodeAttribute is only used to apply the ExcludeFromCodeCoverageAttribute, but the suppression itself should be left untouched.")]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///Ui/Dialogs/ResetToFactoryDefaultsDialog.xaml");
            global::Microsoft.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Microsoft.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "GeneratedCodeAttribute is only used to apply the ExcludeFromCodeCoverageAttribute, but the suppression itself should be left untouched.")]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void Connect(int connectionId, object target)
        {
            _contentLoaded = true;
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "GeneratedCodeAttribute is only used to apply the ExcludeFromCodeCoverageAttribute, but the suppression itself should be left untouched.")]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            return null;
        }
    }
}

#pragma warning restore CS0108 // hides inherited member
#pragma warning restore CS0649 // Field '...' is never assigned to, and will always have its default value null
#pragma warning restore CS8305 // Experimental
#pragma warning restore CS9714 // Partial member cannot have initializer (https://github.com/dotnet/roslyn/issues/80225)
#pragma warning restore CS9193 // error CS9193: Argument 1 should be a variable because it is passed to a 'ref readonly' parameter
#pragma warning restore 649 // Field 'XX' is never assigned to, and will always have its default value null 
#pragma warning restore CA1060  // Flags missing XAML libraries.
#pragma warning restore SA1000
#pragma warning restore SA1009
