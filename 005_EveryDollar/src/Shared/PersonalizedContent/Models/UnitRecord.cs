/*
 * Holds one personalized unit as built by the model, with completion and start flags and a
 * preformatted duration label ready for display.
 */
namespace EveryDollar.Shared.PersonalizedContent.Models;

public record UnitRecord : IUnitRecord
{
  public required string ModuleSlug { get; init; }
  public required string Slug { get; init; }
  public required string Title { get; init; }
  public required string ImageUri { get; init; }
  public required string EstimatedDuration { get; init; }
  public bool IsComplete { get; init; }
  public bool IsStarted { get; init; }
}
