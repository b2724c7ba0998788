/*
 * Card control holding two bindable colors, a pressed color and an original color, which saves the
 * first background color it receives as the original so the starting background stays known after
 * later changes.
 */
using EveryDollar.Shared.Controls;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace EveryDollar.Domains.SmartMoney.Controls.Guides
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BinaryModalityButton : LorrivikCard
    {
        /// <summary>
        /// Created with no default value, so it starts null, which the check in OnPropertyChanged
        /// relies on.
        /// </summary>
        private static readonly BindableProperty OriginalColorProperty =
            BindableProperty.Create(nameof(OriginalColor), typeof(Color), typeof(BinaryModalityButton));

        private static readonly BindableProperty PressedColorProperty =
            BindableProperty.Create(nameof(PressedColor), typeof(Color), typeof(BinaryModalityButton));

        public BinaryModalityButton()
        {
            InitializeComponent();
        }
        
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Only the first background change while OriginalColor is null is saved; setting
            // OriginalColor raises a different property name, so this never recurses.
            if (OriginalColor == null && propertyName == VisualElement.BackgroundColorProperty.PropertyName)
            {
                OriginalColor = BackgroundColor;
            }
        }
        
        public Color PressedColor
        {
            get => (Color)GetValue(PressedColorProperty);
            set => SetValue(PressedColorProperty, value);
        }
        
        public Color OriginalColor
        {
            get => (Color)GetValue(OriginalColorProperty);
            set => SetValue(OriginalColorProperty, value);
        }
    }
}
