/*
 * A footer view whose XAML child content is handed to the inner MainContentView, because
 * MainContent is marked as the content property.
 */
#nullable disable
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.CodeDom.Compiler;
using Microsoft.Maui.Controls;
namespace EveryDollar.Shared.Controls.Cards
{
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    [ContentProperty(nameof(MainContent))]
    public partial class CardFooter : ContentView
    {
        public CardFooter()
        {
          
			InitializeComponent();
        }
        /// <summary>
        /// Plain pass-through rather than a bindable property, so it only works after
        /// InitializeComponent has created MainContentView.
        /// </summary>
        public View MainContent
        {
            get
            {
                return this.MainContentView.Content;
            }

            set
            {
                this.MainContentView.Content = value;
            }
        }
    }
}
