/*
 * Content card that adds only an image aspect ratio, with change notification.
 */
using System.ComponentModel;
using EveryDollar.Common.CustomerEngagement;

namespace EveryDollar.Shared.CustomerEngagement.Models;

public interface IImageContentCard : IContentCard, INotifyPropertyChanged
{
    double ImageAspectRatio { get; }
}
