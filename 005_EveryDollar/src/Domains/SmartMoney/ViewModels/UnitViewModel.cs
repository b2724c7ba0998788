using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.SmartMoney.Exceptions;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.Models.Prompts;
using EveryDollar.Shared.Navigation;
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace EveryDollar.Domains.SmartMoney.ViewModels
{
	/// <summary>
	/// The <see cref="UnitViewModel"/> class handles the logic between a Smart Money unit and its <see cref="UnitPage"/>.
	/// </summary>
	public sealed class UnitViewModel : ObservableObject, IDisposable
	{
		private readonly INavigationService navigationService;
		private readonly IModulesModel modulesModel;
		private readonly IUnitsModel unitsModel;

		public UnitViewModel(INavigationService navigationService, IModulesModel modulesModel, IUnitsModel unitsModel)
		{
			this.navigationService = navigationService;
			this.modulesModel = modulesModel;
			this.unitsModel = unitsModel;

			// The model can swap SelectedUnit and NextUnit, so this watches for swaps and moves
			// the prompt subscriptions to the new units.
			this.unitsModel.PropertyChanged += OnUnitsModelPropertyChanged;
			RegisterPropertyChangesOnSelectedUnit();
			RegisterPropertyChangesOnNextUnit();
		}

		/// <summary>
		/// Gets or sets the module slug where the unit to launch.
		/// </summary>
		public string? ModuleSlug { get; set; }

		/// <summary>
		/// Gets or sets the unit slug to launch.
		/// </summary>
		public string? UnitSlug { get; set; }

		/// <summary>
		/// The navigation route to switch to upon calling CompleteUnitAsync(). Is null by default, which means the unit route
		/// will pop to root when complete.
		/// </summary>
		public string? CompletionRoute { get; set; }

		/// <summary>
		/// Gets or sets an optional action to execute once the close or complete button is pressed.
		/// The navigation route will not be called if a close or complete action is not null.
		/// </summary>
		public Func<Task>? CloseOrCompleteAction { get; set; }

		/// <summary>
		/// Gets or sets whether the unit will appear in a modal (the Submit button will be hidden).
		/// </summary>
		public bool IsOpeningModal { get; set; }

		public IPromptModel? Prompt => unitsModel.SelectedUnit?.Prompt;

		public string Title => unitsModel.SelectedUnit?.Title ?? string.Empty;

		/// <summary>
		/// Gets whether the Shell navigation bar is visible.
		/// </summary>
		public bool IsNavigationBarVisible => Prompt is not IVideoPromptModel && Prompt is not ICelebrationPromptModel;

		/// <summary>
		/// Gets whether the unit's back button is visible.
		/// </summary>
		public bool IsBackButtonVisible => unitsModel.SelectedUnit?.Prompt?.IsBackButtonShown == true;

		/// <summary>
		/// Gets whether the unit's progress bar is visible.
		/// </summary>
		public bool IsProgressVisible
		{
			get
			{
				// This one unit never shows progress, whatever its prompt says.
				if (UnitSlug == "financial-turnaround-getting-started")
				{
					return false;
				}

				return unitsModel.SelectedUnit?.Prompt?.IsProgressShown == true;
			}
		}

		/// <summary>
		/// Gets the current visual progress of completing tasks in the SelectedUnit.
		/// </summary>
		public int CurrentProgress => unitsModel.SelectedUnit?.Prompt?.CurrentProgress ?? 0;

		/// <summary>
		/// Get the visual progress of the SelectedUnit, including already completed tasks.
		/// </summary>
		public int TotalProgress => unitsModel.SelectedUnit?.Prompt?.TotalProgress ?? 0;

		public void Dispose()
		{
			// Only the selected unit handler is removed here; the NextUnit handler stays attached.
			if (unitsModel.SelectedUnit != null)
			{
				unitsModel.SelectedUnit.PropertyChanged -= OnSelectedUnitPromptPropertyChanged;
			}

			unitsModel.PropertyChanged -= OnUnitsModelPropertyChanged;
		}

		/// <summary>
		/// Unhooks before clearing, because once cleared the unit can no longer be reached to
		/// remove the handler.
		/// </summary>
		public void ClearSelectedUnit()
		{
			if (unitsModel.SelectedUnit != null)
			{
				unitsModel.SelectedUnit.PropertyChanged -= OnSelectedUnitPromptPropertyChanged;
			}

			unitsModel.ClearSelectedUnit();
		}

		/// <summary>
		/// Loads the SelectedUnit using the provided route parameters: ModuleSlug and UnitSlug.
		/// </summary>
		/// <exception cref="SmartMoneyUnitException">Throws if the UnitSlug is null or if there is no valid module to load units from.</exception>
		public async Task LoadAsync()
		{
			// A null UnitSlug returns quietly instead of throwing, leaving the unit to be loaded
			// through LoadUnitFromUriAsync.
			if (UnitSlug is null)
			{
				// Handling deep links
				return;
			}

			// If we have a Module Slug, load the unit from it, otherwise load from the ModulesModel's matching module
			if (ModuleSlug is not null)
			{
				// ModuleSlug wins over the selected module, so a slug from the route is used even
				// when a module is already selected.
				await unitsModel.LoadUnitAsync(ModuleSlug, UnitSlug, CancellationToken.None);
				await StartAsync();
			}
			else if (modulesModel.SelectedModule is not null)
			{
				// The selected module is used only when no ModuleSlug was given.
				unitsModel.LoadUnit(modulesModel.SelectedModule, UnitSlug);
				await StartAsync();
			}
			else
			{
				throw new SmartMoneyUnitException("Unable to load unit that does not have a module for unit-slug " + UnitSlug);
			}
		}

		/// <summary>
		/// Loads a Smart Money unit from a Uri, requesting both module and unit slugs from the Smart Money API.
		/// </summary>
		public async Task LoadUnitFromUriAsync(Uri unitUri)
		{
			await unitsModel.LoadUnitAsync(unitUri, CancellationToken.None);
			await StartAsync();
		}

		public async Task GoBackAsync()
		{
			if (unitsModel.SelectedUnit == null)
			{
				return;
			}

			await unitsModel.SelectedUnit.GoBackAsync();
		}

		public async Task SubmitAsync()
		{
			if (unitsModel.SelectedUnit == null)
			{
				return;
			}

			await unitsModel.SelectedUnit.SubmitPromptAsync();
		}

		public async Task CompleteUnitAsync()
		{
			// A set action takes priority over any route: neither CompletionRoute nor pop to root
			// runs.
			if (CloseOrCompleteAction is not null)
			{
				await CloseOrCompleteAction();
			}
			else if (CompletionRoute is null)
			{
				// Pops without animation.
				await navigationService.PopToRootAsync(false);
			}
			else
			{
				await navigationService.GoToAsync(CompletionRoute);
			}
		}

		/// <summary>
		/// Throws when the load left no selected unit, so a bad slug fails here instead of leaving
		/// a blank page.
		/// </summary>
		private async Task StartAsync()
		{
			if (unitsModel.SelectedUnit is null)
			{
				throw new SmartMoneyUnitException($"Unable to start a null unit with module-slug {ModuleSlug} and unit-slug {UnitSlug}");
			}

			await unitsModel.SelectedUnit.StartAsync();
		}

		private void RegisterPropertyChangesOnSelectedUnit()
		{
			if (unitsModel.SelectedUnit == null)
			{
				return;
			}

			// Removing before adding keeps a single handler when the same unit is registered
			// twice.
			unitsModel.SelectedUnit.PropertyChanged -= OnSelectedUnitPromptPropertyChanged;
			unitsModel.SelectedUnit.PropertyChanged += OnSelectedUnitPromptPropertyChanged;
		}

		private void RegisterPropertyChangesOnNextUnit()
		{
			if (unitsModel.NextUnit == null)
			{
				return;
			}

			// Same remove-then-add pattern as the selected unit, so repeated NextUnit notices
			// never stack handlers.
			unitsModel.NextUnit.PropertyChanged -= OnNextUnitPromptPropertyChanged;
			unitsModel.NextUnit.PropertyChanged += OnNextUnitPromptPropertyChanged;
		}

		/// <summary>
		/// Units replaced here are not unhooked, so a replaced unit keeps this handler attached.
		/// </summary>
		private void OnUnitsModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(unitsModel.NextUnit))
			{
				RegisterPropertyChangesOnNextUnit();
			}
			// Plain if rather than else-if, though one event carries only one property name.
			if (e.PropertyName == nameof(unitsModel.SelectedUnit))
			{
				RegisterPropertyChangesOnSelectedUnit();
			}
		}

		private void OnSelectedUnitPromptPropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			// Every value derived from the prompt is re-raised together, because a new prompt can
			// change visibility and progress at once.
			if (e.PropertyName == nameof(unitsModel.SelectedUnit.Prompt))
			{
				OnPropertyChanged(nameof(Prompt));
				OnPropertyChanged(nameof(IsNavigationBarVisible));
				OnPropertyChanged(nameof(IsBackButtonVisible));
				OnPropertyChanged(nameof(IsProgressVisible));
				OnPropertyChanged(nameof(CurrentProgress));
				OnPropertyChanged(nameof(TotalProgress));
			}
		}

		private void OnNextUnitPromptPropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			// A NextUnit prompt change raises only Prompt, which itself still reads from
			// SelectedUnit.
			if (e.PropertyName == nameof(unitsModel.NextUnit.Prompt))
			{
				OnPropertyChanged(nameof(Prompt));
			}
		}
	}
}
