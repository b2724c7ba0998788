/*
 * Content card fields for title, description and call-to-action text, with change notification.
 */
using System.ComponentModel;
using EveryDollar.Common.CustomerEngagement;

namespace EveryDollar.Shared.CustomerEngagement.Models;

public interface IClassicContentCard : IContentCard, INotifyPropertyChanged
{
    string Title { get; }

    string Description { get; }

    string CtaText { get; }
}
