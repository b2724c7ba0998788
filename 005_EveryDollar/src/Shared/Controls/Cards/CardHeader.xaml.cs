/*
 * A header view whose XAML child content goes into the inner MainContentView, because MainContent
 * is the content property.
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
    public partial class CardHeader : ContentView
    {
        public CardHeader()
        {
          
			InitializeComponent();
        }
        /// <summary>
        /// Reads and writes straight through to MainContentView, so it needs InitializeComponent to
        /// have run first.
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
