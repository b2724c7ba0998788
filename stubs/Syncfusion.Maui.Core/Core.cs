// Stand-in for Syncfusion.Maui.Core (not served): the busy indicator (on MAUI's
// ActivityIndicator), the handler base of Syncfusion views, and the gesture listener interfaces.
[assembly: XmlnsDefinition("http://schemas.syncfusion.com/maui", "Syncfusion.Maui.Core")]

namespace Syncfusion.Maui.Core
{
    public enum AnimationType
    {
        CircularMaterial,
    }

    public class SfBusyIndicator : ContentView
    {
        public static readonly BindableProperty IsRunningProperty =
            BindableProperty.Create(nameof(IsRunning), typeof(bool), typeof(SfBusyIndicator), false,
                propertyChanged: (b, _, n) => ((SfBusyIndicator)b).indicator.IsRunning = (bool)n);

        public static readonly BindableProperty IndicatorColorProperty =
            BindableProperty.Create(nameof(IndicatorColor), typeof(Color), typeof(SfBusyIndicator),
                propertyChanged: (b, _, n) => ((SfBusyIndicator)b).indicator.Color = (Color)n);

        public static readonly BindableProperty SizeFactorProperty =
            BindableProperty.Create(nameof(SizeFactor), typeof(double), typeof(SfBusyIndicator), 0.5,
                propertyChanged: (b, _, n) => ((SfBusyIndicator)b).indicator.Scale = (double)n * 2);

        private readonly ActivityIndicator indicator = new();

        public SfBusyIndicator() => Content = indicator;

        /// <summary>
        /// This value is stored but not used. The indicator is always MAUI's ActivityIndicator,
        /// whereas Syncfusion's busy indicator draws the chosen animation.
        /// </summary>
        public AnimationType AnimationType { get; set; }

        public bool IsRunning
        {
            get => (bool)GetValue(IsRunningProperty);
            set => SetValue(IsRunningProperty, value);
        }

        public Color IndicatorColor
        {
            get => (Color)GetValue(IndicatorColorProperty);
            set => SetValue(IndicatorColorProperty, value);
        }

        public double SizeFactor
        {
            get => (double)GetValue(SizeFactorProperty);
            set => SetValue(SizeFactorProperty, value);
        }
    }

    /// <summary>Handler base of the Syncfusion views; with no platform here its platform view is a plain object.</summary>
    public class SfViewHandler : Microsoft.Maui.Handlers.ViewHandler<IView, object>
    {
        public SfViewHandler()
            : base(ViewMapper)
        {
        }

        protected override object CreatePlatformView() => new();
    }
}

namespace Syncfusion.Maui.Core.Internals
{
    public class TapEventArgs : EventArgs
    {
    }

    public class LongPressEventArgs : EventArgs
    {
    }

    public class PointerEventArgs : EventArgs
    {
    }

    public interface ITapGestureListener
    {
        void OnTap(TapEventArgs e);
    }

    public interface IDoubleTapGestureListener
    {
        void OnDoubleTap(TapEventArgs e);
    }

    public interface ILongPressGestureListener
    {
        void OnLongPress(LongPressEventArgs e);
    }

    public interface ITouchListener
    {
        void OnTouch(PointerEventArgs e);
    }
}
