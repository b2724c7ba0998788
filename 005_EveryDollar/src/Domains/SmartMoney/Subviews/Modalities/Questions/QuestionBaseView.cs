/*
 * Base question view whose BorderTappedCommand moves keyboard focus to the entry a subclass
 * supplies, skipping it when that entry is already focused or after Dispose, which flags the view
 * and clears its binding context.
 */
using CommunityToolkit.Mvvm.Input;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.Questions;

public abstract class QuestionBaseView : ContentView, IDisposable
{
    #region Variables

    protected bool isDisposed;

    #endregion

    #region Constructors

    public QuestionBaseView()
    {
        BorderTappedCommand = new RelayCommand(OnBorderTapped);
    }

    #endregion

    #region Properties

    public IRelayCommand BorderTappedCommand { get; }

    /// <summary>
    /// Subclasses return the entry a border tap should focus; the default null makes taps do
    /// nothing.
    /// </summary>
    protected virtual Entry? EntryReference => null;

    #endregion

    #region IDisposable

    public void Dispose()
    {
        isDisposed = true;

        BindingContext = null;

        GC.SuppressFinalize(this);
    }

    #endregion

    private void OnBorderTapped()
    {
        if (!isDisposed)
        {
            if (EntryReference is Entry entry && !entry.IsFocused)
            {
                EntryReference.Focus();
            }
        }
    }
}
