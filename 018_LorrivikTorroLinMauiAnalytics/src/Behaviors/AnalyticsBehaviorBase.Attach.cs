namespace Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

public abstract partial class AnalyticsBehaviorBase<T>
{
    /// <summary>
    /// Keeps the attached view and follows its binding context, so the behavior's own bindings
    /// (ElementId, Command, ...) resolve against the view's context.
    /// </summary>
    protected override void OnAttachedTo(T bindable)
    {
        base.OnAttachedTo(bindable);
        this.bindable = bindable;
        BindingContext = bindable.BindingContext;
        bindable.BindingContextChanged += BindableOnBindingContextChanged;
    }

    /// <summary>
    /// ElementId set as an attached property on a view is handed to the analytics behaviors of that
    /// view; set on a behavior, it is read at tap time.
    /// </summary>
    private static void OnElementIdChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is View view)
        {
            foreach (var behavior in view.Behaviors.OfType<AnalyticsBehaviorBase<T>>())
                behavior.ElementId = (string)newValue;
        }
    }
}
