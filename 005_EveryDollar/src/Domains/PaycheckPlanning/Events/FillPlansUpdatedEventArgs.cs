/*
 * Carries no data; only signals that fill plans changed.
 */
namespace EveryDollar.Domains.PaycheckPlanning.Events;

public class FillPlansUpdatedEventArgs : EventArgs
{
    public FillPlansUpdatedEventArgs()
    {
    }
}
