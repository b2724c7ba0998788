using EveryDollar.Domains.SmartMoney.Controls.Guides;
using EveryDollar.Domains.SmartMoney.Models.Questions;
using EveryDollar.Shared.ErrorHandling;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Graphics;
using EveryDollar.Shared.Controls;
using CommunityToolkit.Mvvm.Input;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.Questions
{
    public sealed partial class BinaryQuestionView : QuestionBaseView
    {
        public BinaryQuestionView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When null, the answer is still recorded but the flow stays on this prompt.
        /// </summary>
        public Func<Task> GoToNextPromptCommand { get; set; }

        /// <summary>
        /// RelayCommand generates SubmitCommand from this method, dropping the "On" prefix; the
        /// XAML taps bind to that name and pass "thumbs_down" or "thumbs_up" as the selection. The
        /// generated command is asynchronous, so a tap while a submit runs is not executed.
        /// </summary>
        [RelayCommand]
        private async Task OnSubmit(string selection)
        {
            // Taps that arrive after disposal are ignored, so a finished card never writes an
            // answer.
            if (isDisposed) return;
            await EveryDollar.Shared.ErrorHandling.EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                // With any other binding context, nothing is recorded and the flow does not
                // advance.
                if (BindingContext is IBinaryQuestionModel originalQuestionModel)
                {
                    // Set our view's selection and pass to the next view
                    originalQuestionModel.Selection = selection;
                    if (GoToNextPromptCommand != null) await GoToNextPromptCommand();
                }
            });
        }
    }
}
