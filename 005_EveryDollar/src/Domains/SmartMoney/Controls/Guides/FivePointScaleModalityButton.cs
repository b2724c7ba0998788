using EveryDollar.Shared.Controls;
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.SmartMoney.Controls.Guides
{
    /// <summary>
    /// One point of the five-point scale question (FivePointScaleQuestionView): its Text, a face,
    /// shown on a card; the view's tap gesture answers with the point.
    /// </summary>
    public class FivePointScaleModalityButton : LorrivikCard
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(FivePointScaleModalityButton),
                propertyChanged: (bindable, _, newValue) => ((FivePointScaleModalityButton)bindable).label.Text = (string)newValue);

        private readonly Label label = new()
        {
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };

        public FivePointScaleModalityButton()
        {
            Content = label;
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
    }
}
