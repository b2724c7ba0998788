/*
 * Loads the personalized content module from the repository and turns each contract unit into a
 * UnitRecord, which it exposes through the observable Units property. Units is an empty sequence
 * until LoadAsync completes successfully. Static helpers build each record, working out
 * completion, start state, image and a duration label from the contract's takings and fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.PersonalizedContent.Services;
using EveryDollar.Shared.Exceptions;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;
using Unit = Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment.UnitContract;

namespace EveryDollar.Shared.PersonalizedContent.Models;

public class PersonalizedContentModel(
  IPersonalizedContentRepository personalizedContentRepository) : 
  ObservableObject, IPersonalizedContentModel
{
  private IPersonalizedContentRepository personalizedContentRepository = personalizedContentRepository;

  private const string DefaultIconUri =
    "https://cdn.content.example/media/images/personalization/article-icon.svg";

  private IEnumerable<IUnitRecord> units = [];

  public IEnumerable<IUnitRecord> Units
  {
    get => this.units;
    private set => this.SetProperty(ref this.units, value);
  }

  public async Task LoadAsync(CancellationToken cancellationToken)
  {
    var repositoryResult = await this.personalizedContentRepository.GetPersonalizedModuleAsync(cancellationToken);
    // A failed result throws before Units is assigned, so Units keeps its previous value.
    if (!repositoryResult.IsSuccessful)
    {
      throw new ModuleLoadException("Failed to load personalized content module");
    }

    // A missing Data payload yields an empty array. Select is lazy, so the records are rebuilt
    // each time Units is enumerated. SetProperty raises PropertyChanged when the new sequence
    // differs from the old one.
    this.Units = repositoryResult.Data?.Units.Select(CreateUnitRecordFromContract) ??
      Array.Empty<UnitRecord>();
  }

  private static UnitRecord CreateUnitRecordFromContract(Unit unitContract)
  {
    var isComplete = DetermineUnitIsComplete(unitContract);
    var imageUri = DetermineUnitImageUri(unitContract);
    var isStarted = DetermineUnitIsStarted(unitContract);
    var estimatedDuration = DetermineUnitEstimatedDurationInMinutes(unitContract);

    return new UnitRecord
    {
      ModuleSlug = unitContract.ModuleSlug,
      Slug = unitContract.Slug,
      Title = unitContract.Title,
      IsComplete = isComplete,
      ImageUri = imageUri,
      IsStarted = isStarted,
      EstimatedDuration = estimatedDuration
    };
  }

  private static bool DetermineUnitIsComplete(Unit unitContract)
  {
    // A unit counts as complete if any taking has a FinishedAt value, so a unit with no takings is
    // not complete.
    return unitContract.Takings.Exists(t => t.FinishedAt.HasValue);
  }

  private static string DetermineUnitImageUri(Unit unitContract)
  {
    return string.IsNullOrWhiteSpace(unitContract.ImageUri)
      ? DefaultIconUri
      : unitContract.ImageUri;
  }

  private static bool DetermineUnitIsStarted(Unit unitContract)
  {
    // A unit counts as started if any taking has a non-default StartedAt, so a unit can be both
    // started and complete.
    return unitContract.Takings.Exists(t => t.StartedAt != default);
  }

  private static string DetermineUnitEstimatedDurationInMinutes(
    Unit unitContract)
  {
    // Only the Minutes component of the TimeSpan is shown: 450 seconds is 7 min 30 s, which
    // becomes "7 min".
    var estimatedDuration =
      TimeSpan.FromSeconds(unitContract.TimeEstimateSeconds);
    return $"{estimatedDuration.Minutes} min";
  }
}
