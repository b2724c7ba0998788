/*
 * Hides the view it is attached to, then shows or hides it when the bound IsVisible property
 * changes, using animations supplied by derived classes. The behavior copies the view's binding
 * context so its bindings resolve against the view's data. A change that arrives while an
 * animation runs waits for that animation, and only a change still matching the current IsVisible
 * proceeds.
 */
using Microsoft.Maui.Controls;

namespace EveryDollar.Shared.Behaviors
{
    public abstract class VisibilityBehaviorBase : Behavior<View>
    {
        public static readonly BindableProperty IsAnimationEnabledProperty 
            = BindableProperty.Create(nameof(IsAnimationEnabled), typeof(bool), typeof(CoinDrawerVisibilityBehavior), true, BindingMode.OneWay);

        public static readonly BindableProperty IsVisibleProperty
            = BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(CoinDrawerVisibilityBehavior), false, BindingMode.OneWay, propertyChanged: OnVisibilityChanged);

        /// <summary>
        /// The most recently started animation; null until the first animated change.
        /// </summary>
        private Task runningAnimation;
        private View view;

        /// <summary>
        /// Example: change A (true) starts animation X; changes B (false) and C (true) arrive
        /// during X and both await it. Afterwards IsVisible is true, so B returns because its value
        /// differs, and C starts the show animation.
        /// </summary>
        private static async void OnVisibilityChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            var behavior = (VisibilityBehaviorBase)bindable;
            var view = behavior.view;
            
            if (behavior.runningAnimation != null)
            {
                // Lets a subclass stop the running animation so waiting changes resume sooner.
                if (behavior.ShouldCancelAnimations)
                {
                    view.CancelAnimations();
                }
                
                var awaited = behavior.runningAnimation;
                await awaited;

                // A later change that awaited the same animation takes over from this one.
                if (behavior.runningAnimation != awaited || (bool)newvalue != behavior.IsVisible)
                {
                    return;
                }
            }

            var newVisibility = (bool)newvalue;

            // Without animation the view is set directly and runningAnimation is left as it was.
            if (!behavior.IsAnimationEnabled)
            {
                view.IsVisible = newVisibility;
                return;
            }

            behavior.runningAnimation = newVisibility
                ? behavior.AnimateInAsync(view)
                : behavior.AnimateOutAsync(view);
        }

        protected abstract Task AnimateInAsync(View view);

        protected abstract Task AnimateOutAsync(View view);

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }
        
        public bool IsAnimationEnabled
        {
            get => (bool)GetValue(IsAnimationEnabledProperty);
            set => SetValue(IsAnimationEnabledProperty, value);
        }

        protected virtual bool ShouldCancelAnimations => false;

        protected override void OnAttachedTo(View bindable)
        {
            this.view = bindable;
            // The view starts hidden whatever IsVisible holds, so the first change to true
            // animates it in.
            this.view.IsVisible = false;
            this.BindingContext = this.view.BindingContext;
            this.view.BindingContextChanged += ViewOnBindingContextChanged;

            base.OnAttachedTo(bindable);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            this.view.BindingContextChanged -= ViewOnBindingContextChanged;
            // Dropping the reference means a later property change would have no view to act on.
            view = null;

            base.OnDetachingFrom(bindable);
        }

        private void ViewOnBindingContextChanged(object sender, System.EventArgs e)
        {
            this.BindingContext = this.view.BindingContext;
        }
    }
}
