using Android.Graphics;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

namespace EveryDollar.Shared.Handlers;

// workaround for https://github.com/dotnet/maui/issues/5930
public class WorkaroundLabelDecorationHandler : LabelHandler
{
}
