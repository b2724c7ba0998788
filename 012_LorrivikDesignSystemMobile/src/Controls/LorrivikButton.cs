using CommunityToolkit.Maui.Behaviors;

using MauiContentButton;

using Microsoft.Maui.Controls.Shapes;

using Lorrivik.DesignSystem.Mobile.Symbols;

using System.ComponentModel;

namespace Lorrivik.DesignSystem.Mobile.Controls;

/// <summary>
/// A button built to match the design system button specification.
/// </summary>
/// <remarks>
/// To add an icon, use the <see cref="IconProperty"/>. To change the positioning, use the <see cref="IconPositionProperty"/>.
/// These properties are both bindable and hotswap icons as needed.
/// </remarks>
public class LorrivikButton : ContentButton
{
	/// <summary>
	/// The backing store for the <see cref="Text"/> bindable property.
	/// </summary>
	/// <remarks>
	/// As no special events need handling and this property only serves as a means of binding a label, this property is configured as a
	/// one-way binding.
	/// </remarks>
	public static readonly BindableProperty TextProperty = BindableProperty.Create("Text", typeof(string), typeof(LorrivikButton));

	/// <summary>
	/// The backing store for the <see cref="TextColor"/> bindable property.
	/// </summary>
	/// <remarks>
	/// On property change, this passes the new color to <see cref="InternalTextColor"/> to more easily set the text color of the label.
	/// </remarks>
	public static readonly BindableProperty TextColorProperty =
		BindableProperty.Create("TextColor", typeof(Color), typeof(LorrivikButton), null,
								propertyChanged: (bindable, oldValue, newValue) =>
								{
									var button = (LorrivikButton) bindable;
									// Only the internal color drives the label. TextColor itself
									// also serves SetAppearance as the marker that the caller has
									// taken control of the color.
									button.InternalTextColor = (Color) newValue;
								});

	/// <summary>
	/// The backing store for the bindable <see cref="FontFamily"/>.
	/// </summary>
	/// <remarks>When the value of this property is changed, the new family is passed to <see cref="InternalFontFamily"/>.</remarks>
	public static readonly BindableProperty FontFamilyProperty =
		BindableProperty.Create("FontFamily", typeof(string), typeof(LorrivikButton), null,
								propertyChanged: (bindable, oldValue, newValue) =>
								{
									var button = (LorrivikButton) bindable;
									// A null family is passed through as well, clearing the
									// appearance font until Appearance is reassigned.
									button.InternalFontFamily = (string) newValue;
								});

	/// <summary>
	/// The backing store for the bindable <see cref="FontSize"/> property.
	/// </summary>
	/// <remarks>When the value of this property updates, the new value is set to <see cref="InternalFontSize"/>.</remarks>
	public static readonly BindableProperty FontSizeProperty =
		BindableProperty.Create("FontSize", typeof(double), typeof(LorrivikButton), -1d,
								propertyChanged: (bindable, oldValue, newValue) =>
								{
									var button = (LorrivikButton) bindable;
									// The -1 default never reaches here unless it is set
									// explicitly; assigning -1 forwards a negative size to the
									// label.
									button.InternalFontSize = (double) newValue;
								});

	/// <summary>
	/// The backing store for the <see cref="Appearance"/> bindable property.
	/// </summary>
	/// <remarks>
	/// When the appearance updates, calculations are run to determine if additional properties should be updated as well, as their values may
	/// be tied to the former appearance.
	/// </remarks>
	public static readonly BindableProperty AppearanceProperty =
		BindableProperty.Create("Appearance", typeof(RdsButtonAppearance), typeof(LorrivikButton), RdsButtonAppearance.Primary,
								propertyChanged: (bindable, oldValue, newValue) =>
								{
									var button = (LorrivikButton) bindable;
									button.SetAppearance((RdsButtonAppearance) oldValue, (RdsButtonAppearance) newValue);
								});

	/// <summary>
	/// The backing store for the <see cref="ButtonHeight"/> property.
	/// </summary>
	/// <remarks>
	/// When the height option changes, the new option value will update all the relevant sizes on the button, which is
	/// centralized on the <see cref="LorrivikButtonHelpers.ButtonSizes"/> class.
	/// </remarks>
	public static readonly BindableProperty ButtonHeightProperty =
		BindableProperty.Create("ButtonHeight", typeof(RdsButtonHeight), typeof(LorrivikButton), RdsButtonHeight.Medium,
								propertyChanged: (bindable, oldValue, newValue) =>
								{
									var button = (LorrivikButton) bindable;
									button.SetButtonHeight((RdsButtonHeight) oldValue, (RdsButtonHeight) newValue);
								});

	/// <summary>
	/// The backing store for the <see cref="Icon"/> property.
	/// </summary>
	/// <remarks>
	/// When that icon changes, the content is switched out between the <see cref="defaultBody"/> and the <see cref="iconBody"/> depending on
	/// whether the icon is null or not.
	/// </remarks>
	public static readonly BindableProperty IconProperty =
		BindableProperty.Create("Icon", typeof(ImageSource), typeof(LorrivikButton), propertyChanged:
								(bindable, oldValue, newValue) =>
								{
									var button = (LorrivikButton) bindable;

									// A null icon returns to the plain label. The Image keeps its
									// previous Source and stays inside iconBody, ready for reuse.
									if (newValue is null)
									{
										button.Content = button.defaultBody;
										return;
									}

									// The source is assigned before the content swap, so the icon
									// body never appears with the previous image.
									button.icon.Source = (ImageSource) newValue;
									button.Content = button.iconBody;
								});

	/// <summary>
	/// The backing store for the <see cref="IconPosition"/> property.
	/// </summary>
	/// <remarks>
	/// When the icon position changes, the <see cref="iconBody"/>'s children collection is updated to draw the icon either in front of or
	/// behind the default body label.
	/// </remarks>
	public static readonly BindableProperty IconPositionProperty =
		BindableProperty.Create("IconPosition", typeof(RdsIconPosition), typeof(LorrivikButton), RdsIconPosition.Leading,
								propertyChanged: (bindable, oldValue, newValue) =>
								{
									var button = (LorrivikButton) bindable;
									// Clearing and re-adding keeps iconBody at exactly two
									// children, in order. The Children collection does not accept
									// the same view twice.
									if ((RdsIconPosition) newValue is RdsIconPosition.Leading)
									{
										button.iconBody.Children.Clear();
										button.iconBody.Children.Add(button.icon);
										button.iconBody.Children.Add(button.defaultBody);
									}
									else
									{
										button.iconBody.Children.Clear();
										button.iconBody.Children.Add(button.defaultBody);
										button.iconBody.Children.Add(button.icon);
									}

									// Changing the position also shows iconBody even when Icon is
									// null, which leaves an empty image area beside the label.
									button.Content = button.iconBody;
								});

	/// <inheritdoc cref="Microsoft.Maui.Controls.VisualElement.HeightRequest"/>
	/// <remarks>
	/// This property is only in place to be able to update the bindable property on the actual
	/// <see cref="ContentButton"/> itself. This can be overridden by the original button property to allow for dynamic sizes.
	/// </remarks>
	public static readonly BindableProperty HeightRequestProperty =
		BindableProperty.Create("HeightRequest", typeof(double), typeof(LorrivikButton), -1D,
								propertyChanged: (bindable, oldValue, newValue) =>
								{
									// The cast to ContentButton makes this assignment reach the
									// base HeightRequest rather than this class's hiding property,
									// which would otherwise call back into itself.
									var button = (ContentButton) bindable;
									button.HeightRequest = (double) newValue;
								});

	/// <summary>
	/// The backing store for the <see cref="ElementId"/> property.
	/// </summary>
	/// <remarks>
	/// Like other properties with snake_case in their names, this cannot be set in XAML and instead needs to be set as an element with the property value in the
	/// backing XAML as the value of that element.
	/// This is an open issue in the .NET Maui repository. See
	/// <a href="https://github.com/dotnet/maui/issues/21183">issue #21183</a> for more details on the issue.
	/// </remarks>
	public static readonly BindableProperty ElementIdProperty =
		BindableProperty.Create("ElementId", typeof(string), typeof(LorrivikButton));

	/// <summary>
	/// The backing store for the <see cref="Label"/> property.
	/// </summary>
	/// <remarks>
	/// The analytics library uses 'Label' as a means of grabbing the name of the element on the layout. However, 'Label' cannot be bound on the
	/// control in XAML on the <see cref="LorrivikButton"/>, as it would conflict with the 'Label' attached property already assigned by the
	/// analytics library to report back on the element.
	/// This is to work around that limitation; this bindable property is available on the control for binding the related label if and when it
	/// is required.
	/// </remarks>
	public static readonly BindableProperty LabelProperty =
		BindableProperty.CreateAttached("Label", typeof(string), typeof(LorrivikButton), default(string));

	/// <summary>
	/// The backing store for the private settable property <see cref="InternalTextColor"/>.
	/// </summary>
	/// <remarks>
	/// This property allows for setting the color on the label when the color is set either initially on the button level or when it's
	/// reassigned on update.
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static readonly BindableProperty InternalTextColorProperty =
		BindableProperty.Create("InternalTextColor", typeof(Color), typeof(LorrivikButton));

	/// <summary>
	/// The backing store for the private settable <see cref="InternalFontFamily"/>.
	/// </summary>
	/// <remarks>
	/// This property exists so that the text in the default body can be updated as needed depending on user styles.
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static readonly BindableProperty InternalFontFamilyProperty =
		BindableProperty.Create("InternalFontFamily", typeof(string), typeof(LorrivikButton));

	/// <summary>
	/// The backing store for the private settable <see cref="InternalFontSize"/>.
	/// </summary>
	/// <remarks>
	/// This property allows for setting the font size on the internal label.
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static readonly BindableProperty InternalFontSizeProperty =
		BindableProperty.Create("InternalFontSize", typeof(double), typeof(LorrivikButton));

	/// <summary>
	/// The body of the button which is placed by default when no icon is provided.
	/// </summary>
	private readonly Label defaultBody;

	/// <summary>
	/// The icon which is placed on the button dependent on the <see cref="IconPosition"/> property.
	/// </summary>
	private readonly Image icon;

	/// <summary>
	/// The body of the button associated with an icon.
	/// </summary>
	private readonly HorizontalStackLayout iconBody;

	/// <summary>
	/// Creates an instance of <see cref="LorrivikButton"/>.
	/// </summary>
	public LorrivikButton()
	{
		defaultBody = new Label();
		icon = new Image
		{
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center,
			HeightRequest = 24,
			WidthRequest = 24
		};

		try
		{
			// The base and padding must be configured before the label and icon are wired up.
			Padding = new Thickness(4, 0);

			SetVisualStates();
			ConfigureLabel();
			ConfigureIcon();

			// do initial setup
			(InternalFontSize, base.HeightRequest, _) = LorrivikButtonHelpers.ButtonSizes.SelectSize(RdsButtonHeight.Medium);

			// This mirrors the Primary default of Appearance for the same reason: no change
			// callback runs for a default value. SetAppearance later compares against these exact
			// values to detect overrides.
			var appearance = LorrivikButtonHelpers.ButtonAppearances.Primary;
			this.SetAppTheme(BackgroundProperty, appearance.BackgroundLight, appearance.BackgroundDark);
			CornerRadius = appearance.CornerRadius;
			this.SetAppThemeColor(InternalTextColorProperty, appearance.TextColorLight, appearance.TextColorDark);
			InternalFontFamily = appearance.FontFamily;
			StrokeThickness = appearance.BorderThickness;

			// iconBody is created after ConfigureLabel, which sets Content to the label, so a new
			// button shows text only until an Icon is set.
			iconBody = new HorizontalStackLayout
								{
									HorizontalOptions = LayoutOptions.Center,
									VerticalOptions = LayoutOptions.Center,
									Spacing = 4
								};

			iconBody.Children.Add(icon);
			iconBody.Children.Add(defaultBody);

			// The analytics behavior is attached last, once the content and styling are in place.
			Behaviors.Add(new LorrivikButtonHelpers.LorrivikButtonAnalyticsBehavior());
		}
		catch (Exception ex)
		{
			// The exception is logged and then rethrown with its original stack, so construction
			// still fails for the caller.
			Console.WriteLine(ex);

			throw;
		}
	}

	/// <summary>
	/// The text which will be displayed on the button.
	/// </summary>
	public string Text
	{
		get => (string) GetValue(TextProperty);
		set => SetValue(TextProperty, value);
	}

	/// <summary>
	/// The color of the text which is set on the button label itself.
	/// </summary>
	public Color TextColor
	{
		get => (Color) GetValue(TextColorProperty);
		set => SetValue(TextColorProperty, value);
	}

	/// <summary>
	/// The font family which is used to display the label.
	/// </summary>
	/// <remarks>
	/// If set, the font family will override the <see cref="RdsButtonAppearance"/> font family set through <see cref="InternalFontFamily"/>.
	/// </remarks>
	public string FontFamily
	{
		get => (string) GetValue(FontFamilyProperty);
		set => SetValue(FontFamilyProperty, value);
	}

	/// <summary>
	/// The font size which is used to display the default body.
	/// </summary>
	/// <remarks>
	/// If set, the font size will override the <see cref="RdsButtonHeight"/> setting which implicitly sets the font size for the button; this
	/// allows for the implicit style to match the button height but custom font sizing if desired.
	/// </remarks>
	[TypeConverter(typeof(FontSizeConverter))]
	public double FontSize
	{
		get => (double) GetValue(FontSizeProperty);
		set => SetValue(FontSizeProperty, value);
	}

	/// <summary>
	/// The appearance used to display the button.
	/// </summary>
	public RdsButtonAppearance Appearance
	{
		get => (RdsButtonAppearance) GetValue(AppearanceProperty);
		set => SetValue(AppearanceProperty, value);
	}

	/// <summary>
	/// The height of the button.
	/// </summary>
	public RdsButtonHeight ButtonHeight
	{
		get => (RdsButtonHeight) GetValue(ButtonHeightProperty);
		set => SetValue(ButtonHeightProperty, value);
	}

	/// <summary>
	/// An optional icon to place along with the button label.
	/// </summary>
	/// <remarks>Setting the icon after the button is created will dynamically swap the icon inside the button.</remarks>
	public ImageSource? Icon
	{
		get => (ImageSource?) GetValue(IconProperty);
		set => SetValue(IconProperty, value);
	}

	/// <summary>
	/// The positioning of the icon relative to the label.
	/// </summary>
	/// <remarks>When this property changes, the icon is swapped relative to the position of the label.</remarks>
	public RdsIconPosition IconPosition
	{
		get => (RdsIconPosition) GetValue(IconPositionProperty);
		set => SetValue(IconPositionProperty, value);
	}

	/// <inheritdoc cref="Microsoft.Maui.Controls.VisualElement.HeightRequest"/>
	/// <remarks>
	/// This property is only in place to be able to update the bindable property on the actual
	/// <see cref="ContentButton"/> itself. This can be overridden by the original button property to allow for dynamic sizes.
	/// </remarks>
	public double HeightRequest
	{
		get => (double) GetValue(HeightRequestProperty);
		set => SetValue(HeightRequestProperty, value);
	}

	/// <summary>
	/// The id attached to the button and all its components.
	/// </summary>
	/// <remarks>
	/// The id is used for grabbing the button on the page within the analytics library. This allows for testing the correct component being
	/// used, even if the <see cref="Label"/> property has been modified.
	/// </remarks>
	public string ElementId
	{
		get => (string) GetValue(ElementIdProperty);
		set => SetValue(ElementIdProperty, value);
	}

	/// <summary>
	/// The component part which is used in the analytics 'name' for the button.
	/// </summary>
	public string Label
	{
		get => (string) GetValue(LabelProperty);
		set => SetValue(LabelProperty, value);
	}

	/// <summary>
	/// The readonly bindable property for the color to place on the internal <see cref="defaultBody"/> label. This can't be set from outside the
	/// class and is typically intended to set the color of the label via appearances and style.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public Color InternalTextColor
	{
		get => (Color) GetValue(InternalTextColorProperty);
		set => SetValue(InternalTextColorProperty, value);
	}

	/// <summary>
	/// The font family which is typically pulled from the button's appearance to display the correct font within the
	/// <see cref="defaultBody"/>.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public string InternalFontFamily
	{
		get => (string) GetValue(InternalFontFamilyProperty);
		set => SetValue(InternalFontFamilyProperty, value);
	}

	/// <summary>
	/// The font size which is typically pulled from the button's size.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public double InternalFontSize
	{
		get => (double) GetValue(InternalFontSizeProperty);
		set => SetValue(InternalFontSizeProperty, value);
	}

	/// <summary>
	/// Updates the appearance on the button based on changes to the property.
	/// </summary>
	/// <remarks>
	/// If the appearance changes, the type of information which is is used to update the button itself is based on whether it's been set
	/// previously. For example, once the color of the text has been set, changing appearances will no longer update the color. This allows
	/// for explicit settings on the button always to overwrite any of the more implicit values that the appearance side effects.
	/// </remarks>
	/// <param name="oldRdsOption">The previous appearance setting on the button.</param>
	/// <param name="newRdsOption">The appearance which is going to be updated.</param>
	private void SetAppearance(RdsButtonAppearance oldRdsOption, RdsButtonAppearance newRdsOption)
	{
		var oldAppearance = LorrivikButtonHelpers.ButtonAppearances.SelectAppearance(oldRdsOption);
		var newAppearance = LorrivikButtonHelpers.ButtonAppearances.SelectAppearance(newRdsOption);

		// Background is only replaced when it still equals the old appearance's value for the
		// current theme, so a Background set explicitly by the caller survives an appearance
		// change. The comparison uses the theme active at the moment of the change; if the theme
		// differs from the one the old value was resolved for, the check fails and the background
		// stays as it is.
		if (Background == GetThemeValue(oldAppearance.BackgroundLight, oldAppearance.BackgroundDark))
		{
			// only change the background when it hasn't been overridden.
			this.SetAppTheme(BackgroundProperty, newAppearance.BackgroundLight, newAppearance.BackgroundDark);
		}

		// The radius must still be within 0.01 of the old appearance's radius. IsSet is not
		// consulted, because the constructor assigns CornerRadius directly, which counts as set on
		// a fresh button.
		if (Math.Abs(CornerRadius - oldAppearance.CornerRadius) < 0.01)
		{
			// only change the corner radius when it hasn't been overridden.
			CornerRadius = newAppearance.CornerRadius;
		}

		// Text and stroke color change together only while no explicit TextColor exists and the
		// internal color still matches the old appearance for the current theme. Once TextColor is
		// assigned, neither the label color nor the stroke color follows later appearance changes.
		if (!IsSet(TextColorProperty) && InternalTextColor.Equals(GetThemeValue(oldAppearance.TextColorLight, oldAppearance.TextColorDark)))
		{
			// only change the text color if it hasn't been overridden.
			this.SetAppThemeColor(InternalTextColorProperty, newAppearance.TextColorLight, newAppearance.TextColorDark);
			// The stroke reuses the text color pair, so the border always tracks the label color
			// whenever the appearance drives it.
			this.SetAppThemeColor(StrokeColorProperty, newAppearance.TextColorLight, newAppearance.TextColorDark);
		}

		if (!IsSet(FontFamilyProperty) && InternalFontFamily == oldAppearance.FontFamily)
		{
			// only change the font family if it hasn't been overridden.
			InternalFontFamily = newAppearance.FontFamily;
		}

		// Like the corner radius check, this one does not consult IsSet, so an explicit StrokeThickness
		// within 0.1 of the old appearance's value is treated as unchanged and replaced. For
		// example, an old thickness of 1 and an explicit value of 1.05 would still be overwritten.
		if (Math.Abs(StrokeThickness - oldAppearance.BorderThickness) < 0.1)
		{
			// only change the border thickness if it hasn't been overridden.
			StrokeThickness = newAppearance.BorderThickness;
		}
	}

	/// <summary>
	/// Sets the new height for the button based on the provided height given on <paramref name="newHeight"/>.
	/// </summary>
	/// <param name="oldHeight">The height which was set prior to the one being updated.</param>
	/// <param name="newHeight">The height which should be used to set the button size.</param>
	private void SetButtonHeight(RdsButtonHeight oldHeight, RdsButtonHeight newHeight)
	{
		var (oldFontSize, oldHeightRequest, oldIconSpace) = LorrivikButtonHelpers.ButtonSizes.SelectSize(oldHeight);
		var (newFontSize, newHeightRequest, newIconSpace) = LorrivikButtonHelpers.ButtonSizes.SelectSize(newHeight);

		// The height moves to the new preset only when the base height still equals the old
		// preset, so an explicit HeightRequest that differs from it is kept.
		if (Math.Abs(base.HeightRequest - oldHeightRequest) < 0.01)
		{
			// only change the height if it hasn't been overridden.
			HeightRequest = newHeightRequest;
		}

		// The label size follows the preset while it still equals the old preset size. An explicit
		// FontSize that differs from the old preset by 0.01 or more is kept.
		if (Math.Abs(InternalFontSize - oldFontSize) < 0.01)
		{
			// only change the font size if it hasn't been overridden after setting.
			InternalFontSize = newFontSize;
		}

		// The icon size always follows the height preset, whatever overrides exist, because it has
		// no separate public setting.
		icon.WidthRequest = icon.HeightRequest = newIconSpace;
	}

	/// <summary>
	/// Sets up the opacity animation for the button's visual states.
	///
	/// As of this writing, animations have not yet been defined in the PRDS
	/// and may later be changed.
	/// </summary>
	private void SetVisualStates()
	{
		var button = this;

		// The state names must be "Normal", "Pressed" and "Disabled" for the VisualStateManager to
		// apply them. Pressed uses 0.5 opacity and Disabled uses 0.4, and Normal restores 1.
		VisualStateManager.SetVisualStateGroups(button, new VisualStateGroupList
															{
																new VisualStateGroup
																{
																	Name = "NavigationButtonVisualStates",
																	States =
																	{
																		new VisualState
																		{
																			Name = "Normal",
																			Setters =
																			{
																				new Setter
																				{
																					Property = OpacityProperty,
																					Value = 1
																				}
																			}
																		},
																		new VisualState
																		{
																			Name = "Pressed",
																			Setters =
																			{
																				new Setter
																				{
																					Property = OpacityProperty,
																					Value = .5
																				}
																			}
																		},
																		new VisualState
																		{
																			Name = "Disabled",
																			Setters =
																			{
																				new Setter
																				{
																					Property = OpacityProperty,
																					Value = .4
																				}
																			}
																		}
																	}
																}
															});
	}

	/// <summary>
	/// Configures the default label for the button and sets up the required bindings.
	/// </summary>
	private void ConfigureLabel()
	{
		Content = defaultBody;

		// Bindings use this control as their source, so they keep working whatever BindingContext
		// the label inherits.
		defaultBody.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Binding("Text", source: this));
		defaultBody.SetBinding(Microsoft.Maui.Controls.Label.TextColorProperty, new Binding("InternalTextColor", source: this));
		defaultBody.SetBinding(Microsoft.Maui.Controls.Label.FontFamilyProperty, new Binding("InternalFontFamily", source: this));
		defaultBody.SetBinding(Microsoft.Maui.Controls.Label.FontSizeProperty, new Binding("InternalFontSize", source: this));
		defaultBody.HorizontalTextAlignment = TextAlignment.Center;
		defaultBody.VerticalTextAlignment = TextAlignment.Center;
	}

	/// <summary>
	/// Configures the icon on the button and sets up the required tinting behavior which plays off the text color.
	/// </summary>
	private void ConfigureIcon()
	{
		var iconBehavior = new IconTintColorBehavior();
		// The tint follows the internal text color, so the icon always matches the label,
		// including theme switches and appearance changes.
		iconBehavior.SetBinding(IconTintColorBehavior.TintColorProperty, new Binding("InternalTextColor", source: this));
		icon.Behaviors.Add(iconBehavior);
	}

	/// <summary>
	/// Retrieves a theme-dependent value based on the theme provided.
	/// </summary>
	/// <param name="light">The light value of the requested theme to get.</param>
	/// <param name="dark">The dark value of the requested theme to get.</param>
	/// <typeparam name="T">The type of the values which are being retrieved. This can be any CLR type.</typeparam>
	/// <returns>
	/// The value stored on the theme provided depending on the users current setting on the device.
	/// </returns>
	private static T GetThemeValue<T>(T light, T dark) =>
		Application.Current?.RequestedTheme switch
		{
			AppTheme.Light => light,
			AppTheme.Dark  => dark,
			_              => light
		};
}
