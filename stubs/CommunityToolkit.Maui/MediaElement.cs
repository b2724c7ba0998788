// Stand-in for CommunityToolkit.Maui.MediaElement (not served): holds the source and the playback
// settings; with no platform media player here nothing plays, so Position stays where it is put.
using System.ComponentModel;
using System.Globalization;

namespace CommunityToolkit.Maui.Core.Primitives
{
    public class MediaFailedEventArgs : EventArgs
    {
        public MediaFailedEventArgs(string errorMessage) => ErrorMessage = errorMessage;

        public string ErrorMessage { get; }
    }

    public class MediaPositionChangedEventArgs : EventArgs
    {
        public MediaPositionChangedEventArgs(TimeSpan position) => Position = position;

        public TimeSpan Position { get; }
    }
}

namespace CommunityToolkit.Maui.Views
{
    using CommunityToolkit.Maui.Core.Primitives;

    [TypeConverter(typeof(MediaSourceConverter))]
    public class MediaSource
    {
        public Uri? Uri { get; init; }

        public static MediaSource? FromUri(string? uri) =>
            string.IsNullOrWhiteSpace(uri) ? null : new MediaSource { Uri = new Uri(uri, UriKind.RelativeOrAbsolute) };

        public static implicit operator MediaSource?(string? source) => FromUri(source);

        public static implicit operator MediaSource?(Uri? uri) => uri is null ? null : new MediaSource { Uri = uri };

        public override string ToString() => Uri?.ToString() ?? string.Empty;
    }

    public sealed class MediaSourceConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext? context, Type sourceType) => sourceType == typeof(string);

        public override object? ConvertFrom(ITypeDescriptorContext? context, CultureInfo? culture, object value) =>
            MediaSource.FromUri(value as string);
    }

    public class MediaElement : View, IDisposable
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(MediaSource), typeof(MediaElement));

        public static readonly BindableProperty AspectProperty =
            BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(MediaElement), Aspect.AspectFit);

        public static readonly BindableProperty ShouldAutoPlayProperty =
            BindableProperty.Create(nameof(ShouldAutoPlay), typeof(bool), typeof(MediaElement), false);

        public static readonly BindableProperty ShouldShowPlaybackControlsProperty =
            BindableProperty.Create(nameof(ShouldShowPlaybackControls), typeof(bool), typeof(MediaElement), true);

        public static readonly BindableProperty ShouldKeepScreenOnProperty =
            BindableProperty.Create(nameof(ShouldKeepScreenOn), typeof(bool), typeof(MediaElement), false);

        private TimeSpan position;

        /// <summary>
        /// This stub never raises MediaEnded, MediaFailed or MediaOpened. In the toolkit, the
        /// platform player raises them when media opens, fails or ends.
        /// </summary>
        public event EventHandler? MediaEnded;

        public event EventHandler<MediaFailedEventArgs>? MediaFailed;

        public event EventHandler? MediaOpened;

        public event EventHandler<MediaPositionChangedEventArgs>? PositionChanged;

        public MediaSource? Source
        {
            get => (MediaSource?)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public Aspect Aspect
        {
            get => (Aspect)GetValue(AspectProperty);
            set => SetValue(AspectProperty, value);
        }

        public bool ShouldAutoPlay
        {
            get => (bool)GetValue(ShouldAutoPlayProperty);
            set => SetValue(ShouldAutoPlayProperty, value);
        }

        public bool ShouldShowPlaybackControls
        {
            get => (bool)GetValue(ShouldShowPlaybackControlsProperty);
            set => SetValue(ShouldShowPlaybackControlsProperty, value);
        }

        public bool ShouldKeepScreenOn
        {
            get => (bool)GetValue(ShouldKeepScreenOnProperty);
            set => SetValue(ShouldKeepScreenOnProperty, value);
        }

        /// <summary>Length of the opened media; zero while nothing is opened.</summary>
        public TimeSpan Duration { get; private set; }

        public TimeSpan Position
        {
            get => position;
            private set
            {
                if (position == value) return;
                position = value;
                OnPropertyChanged();
                PositionChanged?.Invoke(this, new MediaPositionChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Stop here only resets Position to zero, which raises PositionChanged if Position was not
        /// already zero. The toolkit's Stop also halts the platform player and sets CurrentState,
        /// which this stub does not have.
        /// </summary>
        public void Stop() => Position = TimeSpan.Zero;

        public void Dispose() => Stop();
    }
}
