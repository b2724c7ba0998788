/*
 * Extends the Android Shell bottom bar renderer so each tab can show a Material number badge, a
 * star image and a small orange dot, all driven by Badge attached properties on its section, and
 * so switching or reselecting a tab returns it to its root page. OnCreateView finds the
 * BottomNavigationView and queues InitBadges. Later property changes on a section call InitBadges
 * or UpdateBadge on the main thread. UpdateBadge turns a section into its position among visible
 * sections, and the three Apply methods use that position as the id of the menu item view to
 * decorate, caching what they create per position.
 */
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Badge;
using Google.Android.Material.BottomNavigation;
using System.Collections.Concurrent;
using System.ComponentModel;
using Android.OS;
using AndroidX.Fragment.App;
using EveryDollar.Shared.Controls;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Microsoft.Maui.Controls.Platform.Compatibility;

namespace EveryDollar.Shared.Handlers;

public class BadgeShellItemRenderer : ShellItemRenderer
{
    readonly IShellContext shellContext;
    /// <summary>
    /// Property names that trigger a badge refresh; changes to any other property are ignored.
    /// </summary>
    readonly string[] applyPropertyNames;
    /// <summary>
    /// Set in OnCreateView. It is null until then, or if the layout's second child is not a
    /// BottomNavigationView, and in that case every Apply method returns without drawing.
    /// </summary>
    BottomNavigationView bottomNavigationView;
    /// <summary>
    /// BadgeDrawable per visible-tab position, so a later update reuses and reattaches the same
    /// object instead of stacking new ones on the item.
    /// </summary>
    readonly Dictionary<int, BadgeDrawable> badgeDrawables;
    /// <summary>
    /// Star images per position; an entry exists only while the tag is shown.
    /// </summary>
    readonly ConcurrentDictionary<int, ImageView> premiumTags;
    /// <summary>
    /// Orange dot images per position, kept under the same rule as the star images.
    /// </summary>
    readonly ConcurrentDictionary<int, ImageView> notificationBadges;

    public BadgeShellItemRenderer(IShellContext shellContext)
        : base(shellContext)
    {
        this.shellContext = shellContext;
        this.applyPropertyNames = new[]
        {
            Badge.TextProperty.PropertyName,
            Badge.TextColorProperty.PropertyName,
            Badge.BackgroundColorProperty.PropertyName,
            Badge.ShowPremiumTagProperty.PropertyName,
            Badge.ShowNotificationProperty.PropertyName,
            BaseShellItem.IsVisibleProperty.PropertyName
        };
        this.badgeDrawables = new Dictionary<int, BadgeDrawable>();
        this.premiumTags = new ConcurrentDictionary<int, ImageView>();
        this.notificationBadges = new ConcurrentDictionary<int, ImageView>();
    }

    public override Android.Views.View OnCreateView(LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
    {
        var rootView = base.OnCreateView(inflater, container, savedInstanceState);

        // Assumes the bottom bar is the root's second child; the as cast yields null for any other
        // layout.
        bottomNavigationView = ((Android.Views.ViewGroup)rootView).GetChildAt(1) as BottomNavigationView;

        // Post queues the first badge pass to run later on the UI thread instead of inside view
        // creation; the Apply methods read item widths and heights for placement.
        bottomNavigationView?.Post(() => MainThread.InvokeOnMainThreadAsync(InitBadges));

        return rootView;
    }

    protected override bool ChangeSection(ShellSection shellSection)
    {
        // Resets the target section to its root page without animation before switching, so a tab
        // opens at its first page.
        shellSection.Navigation.PopToRootAsync(false);
        return base.ChangeSection(shellSection);
    }

    protected override void OnTabReselected(ShellSection shellSection)
    {
        // Reselecting the current tab pops its stack to the root with the default animation; base
        // handling is not called.
        shellSection.Navigation.PopToRootAsync();
    }

    protected override void OnShellSectionPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        base.OnShellSectionPropertyChanged(sender, e);

        // Only changes to the listed Badge properties or to IsVisible go further.
        if (applyPropertyNames.All(x => x != e.PropertyName))
        {
            return;
        }

        // Hiding or showing a tab shifts the positions of every tab after it, so all badges are
        // reapplied rather than just the one that changed.
        if (sender is Tab tab && (!tab.IsVisible || e.PropertyName == BaseShellItem.IsVisibleProperty.PropertyName))
        {
            MainThread.InvokeOnMainThreadAsync(InitBadges);
            return;
        }

        // Tab derives from ShellSection, so this also handles a visible tab whose badge property
        // changed; only that section's badges are redrawn.
        if (sender is ShellSection shellSection)
        {
            MainThread.InvokeOnMainThreadAsync(() =>  UpdateBadge(shellSection));
        }
    }

    void InitBadges()
    {
        // Visibility is filtered the same way here and inside UpdateBadge, so each section's
        // position matches the order shown in the bottom bar.
        var shellItems = ShellItem.Items.Where(shellSection => shellSection.IsVisible).ToList();

        for (var i = 0; i < shellItems.Count; i++)
        {
            UpdateBadge(shellItems.ElementAtOrDefault(i));
        }
    }

    void UpdateBadge(ShellSection item)
    {
        if (item is null)
        {
            return;
        }

        // The position among visible sections doubles as the menu item id looked up below. For
        // example, with tabs A, hidden B and C, C gets position 1. A section missing from that
        // list gets -1.
        var itemIndex = ShellItem.Items.Where(shellSection => shellSection.IsVisible).ToList().IndexOf(item);

        var badgeText = Badge.GetText(item);
        var textColor = Badge.GetTextColor(item);
        var badgeBg = Badge.GetBackgroundColor(item);
        var showPremiumTag = Badge.GetShowPremiumTag(item);
        var showNotificationBadge = Badge.GetShowNotification(item);

        // Each Apply method finds its item view itself and returns early when it can't, so one
        // failed lookup doesn't stop the others.
        ApplyPremiumTag(itemIndex, showPremiumTag);
        ApplyBadge(itemIndex, badgeText, badgeBg, textColor);
        ApplyNotificationBadge(itemIndex, showNotificationBadge);
    }

    /// <summary>
    /// Adds or removes the star image on the menu item whose id is itemId. An
    /// ObjectDisposedException from an already disposed native view ends the call silently.
    /// </summary>
    void ApplyPremiumTag(int itemId, bool showTag)
    {
        try
        {
            var menuView = bottomNavigationView?.GetChildAt(0);
            var itemView = menuView?.FindViewById<BottomNavigationItemView>(itemId);
            if (itemView is null)
            {
                return;
            }

            if (showTag)
            {
                // Reuses the cached image for this position when present, otherwise the ImageView
                // built as the default.
                var premiumTag =
                    premiumTags.GetValueOrDefault(itemId, new ImageView(Context));

                var layoutParams = new LinearLayout.LayoutParams(50, 50);

                premiumTag.LayoutParameters = layoutParams;

                // Places the star just right of the item centre: a 200 px wide item puts it at x =
                // 115.
                int offsetX = itemView.Width / 2 + 15;

                premiumTag.SetX(offsetX);

                premiumTag.SetImageResource(Resource.Drawable.device_star_filled);

                (premiumTag.Parent as ViewGroup)?.RemoveView(premiumTag);

                // Detaching the star from its previous parent first lets a reused image be added
                // again, since Android refuses to add a view that already has a parent.
                itemView.AddView(premiumTag);

                premiumTags[itemId] = premiumTag;
            }
            else
            {
                // Hiding drops the cache entry, clears the image and disposes the managed wrapper;
                // a position with no entry leaves nothing to do.
                premiumTags.TryRemove(itemId, out var premiumTag);
                premiumTag?.SetImageDrawable(null);
                premiumTag?.Dispose();
            }
        }
        catch (ObjectDisposedException)
        {
            //Do nothing
        }
    }

    /// <summary>
    /// Adds or removes the orange dot the same way ApplyPremiumTag handles the star, but with a
    /// size in dp and offsets relative to the item.
    /// </summary>
    void ApplyNotificationBadge(int itemId, bool showBadge)
    {
        try
        {
            var menuView = bottomNavigationView?.GetChildAt(0);
            var itemView = menuView?.FindViewById<BottomNavigationItemView>(itemId);
            if (itemView is null)
            { 
                return;
            }

            if (showBadge)
            {
                var notificationBadge =
                    notificationBadges.GetValueOrDefault(itemId, new ImageView(Context));

                // 8 dp converted to pixels: at density 2.75 this is 22 px.
                int circleDiameterInDp = (int)(8 * DeviceDisplay.MainDisplayInfo.Density);

                var layoutParams = new LinearLayout.LayoutParams(circleDiameterInDp, circleDiameterInDp);

                notificationBadge.LayoutParameters = layoutParams;

                // Places the dot at 55% of the width and 15% of the height; a 200 by 160 px item
                // puts it at (110, 24).
                int offsetX = (int)(itemView.Width * 0.55);

                notificationBadge.SetX(offsetX);

                int offsetY = (int)(itemView.Height * 0.15);

                notificationBadge.SetY(offsetY);

                notificationBadge.SetImageResource(Resource.Drawable.ellipse_orange);

                (notificationBadge.Parent as ViewGroup)?.RemoveView(notificationBadge);

                ((ViewGroup)itemView).AddView(notificationBadge);

                // Cached so the next update reuses this dot rather than adding another.
                notificationBadges[itemId] = notificationBadge;
            }
            else
            {
                notificationBadges.TryRemove(itemId, out var notificationBadge);
                notificationBadge?.SetImageDrawable(null);
                notificationBadge?.Dispose();
            }

        }
        catch (ObjectDisposedException)
        {

            //Do nothing
        }
    }

    /// <summary>
    /// Attaches a Material BadgeDrawable to the item's first child. Non-empty text that parses to a
    /// nonzero integer shows that number. Other non-empty text shows the badge without a number,
    /// and null or empty text hides it.
    /// </summary>
    void ApplyBadge(int itemId, string badgeText, Color badgeBg, Color textColor)
    {
        try
        {
            var badgeBgColor = badgeBg.ToAndroid();
            int badgeTextColor = textColor.ToAndroid();
            
            // A failed parse leaves number at 0, so text such as "New" and "0" both take the
            // no-number branch below.
            int.TryParse(badgeText, out var number);

            using var menuView = bottomNavigationView?.GetChildAt(0);
            var itemView = menuView?.FindViewById<BottomNavigationItemView>(itemId)?.GetChildAt(0);
            if (itemView is null)
            {
                return;
            }

            // The themed context gives BadgeDrawable.Create the Material badge style attributes; a
            // cached drawable for this position is used instead when one exists.
            var badgeDrawable = badgeDrawables.GetValueOrDefault(itemId, 
                BadgeDrawable.Create(new ContextThemeWrapper(shellContext.AndroidContext,Resource.Style.Widget_MaterialComponents_Badge)));

            badgeDrawable.BackgroundColor = (int)badgeBgColor;

            badgeDrawable.BadgeTextColor = (int)badgeTextColor;
            
            // Lifts the badge by two-thirds of the child's top offset: Top = 12 gives 8.
            badgeDrawable.VerticalOffset = (int)(itemView.Top /1.5);

            // Made visible here so a badge hidden by an earlier empty text reappears; the else
            // branch turns it off again.
            badgeDrawable.SetVisible(true);

            if (!string.IsNullOrEmpty(badgeText))
            {
                if (number == 0)
                {
                    badgeDrawable.ClearNumber();
                    BadgeUtils.AttachBadgeDrawable(badgeDrawable, itemView);
                    badgeDrawables[itemId] = badgeDrawable;
                }
                else
                {
                    badgeDrawable.Number = number;
                    BadgeUtils.AttachBadgeDrawable(badgeDrawable, itemView);
                    badgeDrawables[itemId] = badgeDrawable;
                }
            }
            else
            {
                // The hidden badge stays attached and cached so later text can show it again.
                badgeDrawable.SetVisible(false);
                BadgeUtils.AttachBadgeDrawable(badgeDrawable, itemView);
                badgeDrawables[itemId] = badgeDrawable;
            }
        }
        catch (ObjectDisposedException)
        {

            //Do nothing
        }
    }
}
