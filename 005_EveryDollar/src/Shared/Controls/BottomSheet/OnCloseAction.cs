namespace EveryDollar.Shared.Controls.BottomSheet;

/// <summary>
/// An action to be executed when the bottom sheet is closing.
/// </summary>
/// <remarks>
/// The <paramref name="close"/> parameter MUST be called to allow the bottom sheet
///          to complete the closing process.
/// </remarks>
public delegate Task OnCloseAction(Func<Task> close);
