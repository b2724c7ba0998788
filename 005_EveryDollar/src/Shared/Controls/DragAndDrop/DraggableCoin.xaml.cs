/*
 * Wraps a transaction coin in a bordered view that can be dragged, and re-raises the gesture's
 * drag start and drop as transaction events. A drag starting from the gesture is cancelled unless
 * SendDragStarting has already marked one as in progress. The transaction comes from the binding
 * context, and Dispose unhooks the gesture handlers.
 */
using EveryDollar.Domains.Transactions.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.Controls.DragAndDrop;

public sealed class DraggableCoin : Border, IDraggable, IDisposable
{
    public event EventHandler<TransactionDragAndDropEventArgs>? DropCompleted;
    
    public event EventHandler<TransactionDragAndDropEventArgs>? DragStarting;
    
    
    /// <summary>
    /// Resolved once from the global service provider when the coin is built; IsDragAllowed reads
    /// its reorder flag on every access.
    /// </summary>
    private readonly ICoinDrawerViewModel coinDrawerViewModel = Startup.ServiceProvider.GetRequiredService<ICoinDrawerViewModel>();
    private readonly DragGestureRecognizer dragGestureRecognizer;
    
    public DraggableCoin()
    {
        dragGestureRecognizer = new DragGestureRecognizer();
        dragGestureRecognizer.DragStarting += DragGestureRecognizerOnDragStarting;
        dragGestureRecognizer.DropCompleted += DragGestureRecognizerOnDropCompleted;
        GestureRecognizers.Add(dragGestureRecognizer);
    }

    private void DragGestureRecognizerOnDropCompleted(object? sender, DropCompletedEventArgs e)
    {
        IsDragInProgress = false;

        var dragAndDropEventArgs = new TransactionDragAndDropEventArgs(Transaction);
        
        DropCompleted?.Invoke(this, dragAndDropEventArgs);
    }

    public bool IsDragInProgress { get; private set; }

    public bool IsDragAllowed => !coinDrawerViewModel.IsBudgetItemReorderActive;

    /// <summary>
    /// Casts the binding context, so a context of any other type throws when this is read.
    /// </summary>
    public ITransactionCoinViewModel Transaction => (ITransactionCoinViewModel) BindingContext;

    public void SendDropCompleted(TransactionDragAndDropEventArgs eventArgs)
    {
        // Handlers run while IsDragInProgress is still true, because the flag is cleared only
        // after they return.
        DropCompleted?.Invoke(this, eventArgs);
        IsDragInProgress = false;
    }

    public void SendDragStarting(TransactionDragAndDropEventArgs eventArgs)
    {
        IsDragInProgress = true;
        // Runs a new, uncancelled args object through the gesture handler. Because the flag was
        // just set, the handler adds the transaction to the drag data and raises DragStarting.
        DragGestureRecognizerOnDragStarting(this, new DragStartingEventArgs());
    }

    private void DragGestureRecognizerOnDragStarting(object? sender, DragStartingEventArgs e)
    {
        if (!IsDragInProgress)
        {
            e.Cancel = true;
            return;
        }

        e.Data.Properties.Add("Transaction", Transaction);
        
        var dragAndDropEventArgs = new TransactionDragAndDropEventArgs(Transaction);
        DragStarting?.Invoke(this, dragAndDropEventArgs);
    }
    
    public void Dispose()
    {
        PlatformDispose();
    }

    private void PlatformDispose()
    {
        dragGestureRecognizer.DragStarting -= DragGestureRecognizerOnDragStarting;
        dragGestureRecognizer.DropCompleted -= DragGestureRecognizerOnDropCompleted;
    }
}
