namespace EveryDollar.Shared.Controls.Buttons
{
    // Needed until we finish setting up the Mobile Button style so that we can provide the extensions correctly.
    // See LorrivikButton.xaml
    #pragma warning disable MCJS1 // Unable to provide extension: Lorrivik.DesignSystem.Mobile.Extensions.Buttons
    #pragma warning disable MCJS5 // Unable to provide extension: Lorrivik.DesignSystem.Mobile.Styles.Button
    public partial class LorrivikButton : Button
    {
        /// <summary>
        /// All visual settings (height, colours, font, corner radius, no font scaling) come from
        /// LorrivikButton.xaml, so every instance looks the same.
        /// </summary>
        public LorrivikButton()
        {
            // Applies the XAML property values; without this call the button falls back to default
            // Button styling.
            InitializeComponent();
        }
    }
}
