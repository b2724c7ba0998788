/*
 * Gives a view a pressed-state background while attached. It adds a touch effect if the view has
 * none, and appends a "PressedStates" visual state group. In that group, Unpressed restores the
 * background captured at attach time and Pressed applies HighlightColor. Detaching removes that
 * group by name, keeps any other groups, and removes the touch effect only if this behavior added
 * it. The colors are copied into the setters at attach time, so later changes to HighlightColor or
 * OriginalColor do not reach the states.
 */
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Shared.Behaviors
{
    public class HighlightBackgroundBehavior : Behavior<View>
    {
        private const string PressedVisualStateGroupName = "PressedStates";
        private const string PressedVisualStateName = "Pressed";
        private const string UnpressedVisualStateName = "Unpressed";

        /// <summary>
        /// Records whether this instance added the touch effect, so that detaching leaves a
        /// pre-existing effect in place.
        /// </summary>
        private bool addedTouchEffect;
        private View view;

        private static readonly BindableProperty HighlightColorProperty =
            BindableProperty.Create(nameof(HighlightColor), typeof(Color), typeof(HighlightBackgroundBehavior), RdsColors.HighlightedBackground.ToColor());

        private static readonly BindableProperty OriginalColorProperty =
            BindableProperty.Create(nameof(OriginalColor), typeof(Color), typeof(HighlightBackgroundBehavior));

        public Color HighlightColor
        {
            get => (Color)GetValue(HighlightColorProperty);
            set => SetValue(HighlightColorProperty, value);
        }

        public Color OriginalColor
        {
            get => (Color)GetValue(OriginalColorProperty);
            set => SetValue(OriginalColorProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            view = bindable;
            // Captured before the visual state group is built, because the Unpressed setter reads
            // this value.
            OriginalColor = view.BackgroundColor;

            AttachTouchEffect();
            AttachVisualStateManager();
            base.OnAttachedTo(bindable);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            DetachVisualStateManager();
            DetachTouchEffect();
            OriginalColor = default;
            view = default;
            base.OnDetachingFrom(bindable);
        }

        private void AttachTouchEffect()
        {
            // An effect is added only when none is present, so the view never ends up with two
            // from this behavior.
            if (view.Effects.FirstOrDefault(e => e is Maui.TouchEffect.TouchEffect) == null)
            {
                view.Effects.Add(new Maui.TouchEffect.TouchEffect());
                addedTouchEffect = true;
            }
        }

        private void DetachTouchEffect()
        {
            var touchEffect = view.Effects.FirstOrDefault(e => e is Maui.TouchEffect.TouchEffect);
            // Removal happens only when this instance added an effect. The flag is cleared in
            // every case, so a repeated detach removes nothing.
            if (addedTouchEffect && touchEffect != null)
            {
                view.Effects.Remove(touchEffect);
            }

            addedTouchEffect = false;
        }

        private void AttachVisualStateManager()
        {
            var visualStateGroup = new VisualStateGroup
            {
                Name = PressedVisualStateGroupName,
                TargetType = view.GetType(),
            };

            var unpressedVisualState = new VisualState
            {
                Name = UnpressedVisualStateName,
                Setters =
                {
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = OriginalColor },
                },
            };

            var pressedVisualState = new VisualState
            {
                Name = PressedVisualStateName,
                Setters =
                {
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = HighlightColor },
                },
            };

            visualStateGroup.States.Add(unpressedVisualState);
            visualStateGroup.States.Add(pressedVisualState);

            var visualStateGroups = new VisualStateGroupList();

            // The view's existing groups are copied into the new list first, because
            // SetVisualStateGroups replaces the whole list and would otherwise drop them.
            if (VisualStateManager.HasVisualStateGroups(view))
            {
                foreach (var definedVisualStateGroup in VisualStateManager.GetVisualStateGroups(view))
                {
                    visualStateGroups.Add(definedVisualStateGroup);
                }
            }

            visualStateGroups.Add(visualStateGroup);

            VisualStateManager.SetVisualStateGroups(view, visualStateGroups);
        }

        private void DetachVisualStateManager()
        {
            var filteredVisualStateGroups = new VisualStateGroupList();

            if (VisualStateManager.HasVisualStateGroups(view))
            {
                foreach (var visualStateGroups in VisualStateManager.GetVisualStateGroups(view))
                {
                    // Groups are matched by name alone, so any group named "PressedStates" is
                    // removed, whoever defined it.
                    if (visualStateGroups.Name != PressedVisualStateGroupName)
                    {
                        filteredVisualStateGroups.Add(visualStateGroups);
                    }
                }
            }

            // Runs even when the view had no groups, which leaves the view with an empty group
            // list.
            VisualStateManager.SetVisualStateGroups(view, filteredVisualStateGroups);
        }
    }
}
