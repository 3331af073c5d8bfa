/*
 * TwitchTitleControl is a UserControl with no properties or logic of its own; its constructor only
 * loads its markup.
 */
namespace Obvoto.Prompter.Views.Content.Chat.Provider
{
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Navigation;
    using Windows.Foundation;
    using Windows.Foundation.Collections;
    using Microsoft.UI.Xaml.Controls.Primitives;
    using Microsoft.UI.Xaml.Data;
    using Microsoft.UI.Xaml.Input;
    using Microsoft.UI.Xaml.Media;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;


    public sealed partial class TwitchTitleControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TwitchTitleControl"/> class.
        /// </summary>
        public TwitchTitleControl()
        {
            // Without this call the markup is never loaded and the control shows nothing.
            InitializeComponent();
        }
    }
}
