// Stand-in for SkiaSharp.Extended.UI's SKLottieView (not served): reads the Lottie file from the
// app package for its length (frames op - ip at fr per second), then plays it RepeatCount more
// times (-1: for ever) and raises AnimationCompleted; a file that can't be read raises
// AnimationFailed. Frames are not drawn.
using System.ComponentModel;
using System.Globalization;
using System.Text.Json;

namespace SkiaSharp.Extended.UI.Controls;

public enum SKLottieRepeatMode
{
    Restart,
    Reverse,
}

[TypeConverter(typeof(SKLottieImageSourceConverter))]
public class SKLottieImageSource
{
    public string? File { get; init; }

    public static implicit operator SKLottieImageSource(string file) => new() { File = file };
}

public sealed class SKLottieImageSourceConverter : TypeConverter
{
    public override bool CanConvertFrom(ITypeDescriptorContext? context, Type sourceType) => sourceType == typeof(string);

    public override object? ConvertFrom(ITypeDescriptorContext? context, CultureInfo? culture, object value) =>
        new SKLottieImageSource { File = (string)value };
}

public class SKLottieView : View
{
    public static readonly BindableProperty SourceProperty =
        BindableProperty.Create(nameof(Source), typeof(SKLottieImageSource), typeof(SKLottieView),
            propertyChanged: (b, _, _) => _ = ((SKLottieView)b).PlayAsync());

    public static readonly BindableProperty RepeatCountProperty =
        BindableProperty.Create(nameof(RepeatCount), typeof(int), typeof(SKLottieView), 0);

    public static readonly BindableProperty RepeatModeProperty =
        BindableProperty.Create(nameof(RepeatMode), typeof(SKLottieRepeatMode), typeof(SKLottieView), SKLottieRepeatMode.Restart);

    public event EventHandler? AnimationCompleted;

    public event EventHandler? AnimationFailed;

    public SKLottieImageSource? Source
    {
        get => (SKLottieImageSource?)GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }

    public int RepeatCount
    {
        get => (int)GetValue(RepeatCountProperty);
        set => SetValue(RepeatCountProperty, value);
    }

    public SKLottieRepeatMode RepeatMode
    {
        get => (SKLottieRepeatMode)GetValue(RepeatModeProperty);
        set => SetValue(RepeatModeProperty, value);
    }

    private async Task PlayAsync()
    {
        var source = Source;
        TimeSpan duration;
        await Task.Yield();
        try
        {
            await using var stream = await FileSystem.OpenAppPackageFileAsync(source!.File!);
            using var json = await JsonDocument.ParseAsync(stream);
            var root = json.RootElement;
            duration = TimeSpan.FromSeconds((root.GetProperty("op").GetDouble() - root.GetProperty("ip").GetDouble()) / root.GetProperty("fr").GetDouble());
        }
        catch (Exception)
        {
            AnimationFailed?.Invoke(this, EventArgs.Empty);
            return;
        }

        if (RepeatCount >= 0)
        {
            await Task.Delay(duration * (RepeatCount + 1));
            if (Source == source)
            {
                AnimationCompleted?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
