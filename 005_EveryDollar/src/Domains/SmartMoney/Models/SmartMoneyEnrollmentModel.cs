/*
 * Keeps the last enrollment status read from or saved to the repository and exposes it as
 * IsOptedIn and OptedInDate, which read false and null until a status is stored.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.Services;

namespace EveryDollar.Domains.SmartMoney.Models;

public class SmartMoneyEnrollmentModel : ObservableObject, ISmartMoneyEnrollmentModel
{
    private readonly ISmartMoneyEnrollmentRepository smartMoneyEnrollmentRepository;
    private SmartMoneyEnrollment? enrollment;

    public SmartMoneyEnrollmentModel(ISmartMoneyEnrollmentRepository smartMoneyEnrollmentRepository)
    {
        this.smartMoneyEnrollmentRepository = smartMoneyEnrollmentRepository;
    }

    public bool IsOptedIn => this.enrollment?.IsOptedIn ?? false;

    public DateTime? OptedInDate => this.enrollment?.OptedInDate;

    public async Task LoadAsync(CancellationToken cancellationToken)
    {
        var result = await this.smartMoneyEnrollmentRepository.GetStatusAsync(cancellationToken);
        if (result.IsSuccessful)
        {
            // Both exposed properties are computed from enrollment, so their change notices are
            // raised by hand after each replacement.
            this.enrollment = result.Data;
            this.OnPropertyChanged(nameof(this.IsOptedIn));
            this.OnPropertyChanged(nameof(this.OptedInDate));
        }
    }

    public async Task SaveAsync(bool isOptedIn, CancellationToken cancellationToken)
    {
        var result = await this.smartMoneyEnrollmentRepository.UpdateStatusAsync(isOptedIn, cancellationToken);
        // Unlike LoadAsync, a failed save throws and leaves the stored enrollment as it was, so
        // the exposed status never shows a choice that was not saved.
        if (!result.IsSuccessful)
        {
            throw new Exception();
        }

        this.enrollment = result.Data;
        this.OnPropertyChanged(nameof(this.IsOptedIn));
        this.OnPropertyChanged(nameof(this.OptedInDate));
    }
}
