/*
 * MAUI view for ICelebrationPromptModel prompts, built on the generic modality base, with its XAML
 * compiled at build time.
 */
using EveryDollar.Domains.SmartMoney.Models.Prompts;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities;

[XamlCompilation(XamlCompilationOptions.Compile)]
public sealed partial class CelebrationModality : ModalityBaseView<ICelebrationPromptModel>
{
    public CelebrationModality()
    {
        // Builds the controls declared in the paired XAML; without this call the view shows
        // nothing.
        InitializeComponent();
    }
}
