/*
 * Shows an Entry styled as a label on Android. Its native background is made transparent,
 * select-all on focus follows the control's SelectAllOnFocus, and a top or bottom margin of 0 is
 * replaced by -10. The margin rule runs when the handler connects and again through the margin
 * mapping.
 */
using Android.Graphics;
using Android.Text;
using Android.Views;
using AndroidX.AppCompat.Widget;
using EveryDollar.Shared.Controls;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using IPropertyMapper = Microsoft.Maui.IPropertyMapper;
using PropertyMapper = Microsoft.Maui.PropertyMapper;

namespace EveryDollar.Shared.Handlers;

public class EntryLabelHandler : EntryHandler
{
    /// <summary>
    /// Fallback margins, in device-independent units, used when the control's own top or bottom
    /// margin is exactly 0.
    /// </summary>
    private const int TopMarginOffset = -10;
    private const int BottomMarginOffset = -10;

    public EntryLabelHandler()
        : base(PropertyMapper)
    {
    }

    protected override void ConnectHandler(AppCompatEditText platformView)
    {
        base.ConnectHandler(platformView);

        UpdateStyle(platformView);
    }

    void UpdateStyle(AppCompatEditText platformView)
    {
        // Removes the EditText's default background, including its underline.
        platformView.SetBackgroundColor(Android.Graphics.Color.Transparent);
        
        var entryLabel = (EntryLabel)VirtualView;
        
        if (entryLabel is not null)
        {
            UpdateTopAndBottomMargins(entryLabel);
        }
    }

    /// <summary>
    /// Starts from EntryHandler.Mapper so all standard Entry mappings still apply alongside the two
    /// below.
    /// </summary>
    public static IPropertyMapper<EntryLabel, EntryLabelHandler> PropertyMapper =
        new PropertyMapper<EntryLabel, EntryLabelHandler>(EntryHandler.Mapper)
        {
            [nameof(EntryLabel.SelectAllOnFocus)] = MapSelectAllOnFocus,
            [nameof(EntryLabel.MarginProperty)] = MapMargin,
        };


    private static void MapSelectAllOnFocus(EntryLabelHandler handler, EntryLabel entryLabel)
    {
        handler.PlatformView.SetSelectAllOnFocus(entryLabel.SelectAllOnFocus);
    }

    private static void MapMargin(EntryLabelHandler handler, EntryLabel entryLabel)
    {
        if (entryLabel.Margin.Bottom == 0 || entryLabel.Margin.Top == 0)
        {
            UpdateTopAndBottomMargins(entryLabel);
        }
    }
    
    private static void UpdateTopAndBottomMargins(EntryLabel entryLabel)
    {

        // For example, Margin (5, 0, 5, 4) becomes (5, -10, 5, 4). Nonzero sides are kept, and
        // because the offsets aren't 0, applying this again changes nothing.
        var backupTopMargin = entryLabel.Margin.Top == 0 ? TopMarginOffset : entryLabel.Margin.Top;
        var backupBottomMargin = entryLabel.Margin.Bottom == 0 ? BottomMarginOffset : entryLabel.Margin.Bottom;
        
        entryLabel.Margin = 
            new Thickness(entryLabel.Margin.Left, backupTopMargin, entryLabel.Margin.Right, backupBottomMargin);

    }
}
