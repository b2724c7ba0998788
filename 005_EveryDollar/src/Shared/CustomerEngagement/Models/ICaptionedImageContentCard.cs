/*
 * Content card with an image aspect ratio plus title, description and call-to-action text,
 * combining the image card and classic card fields.
 */
using System.ComponentModel;
using EveryDollar.Common.CustomerEngagement;

namespace EveryDollar.Shared.CustomerEngagement.Models;

public interface ICaptionedImageContentCard : IContentCard, INotifyPropertyChanged
{
    double ImageAspectRatio { get; }

    string Title { get; }

    string Description { get; }

    string CtaText { get; }
}
