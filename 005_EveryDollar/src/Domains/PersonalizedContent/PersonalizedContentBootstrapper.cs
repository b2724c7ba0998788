/*
 * Registers the personalized-content repository, models and view models in the
 * dependency-injection container with one chained extension call.
 */
namespace EveryDollar.Domains.PersonalizedContent
{
  using EveryDollar.Domains.PersonalizedContent.ViewModels;
  using EveryDollar.Domains.PersonalizedContent.Models;
  using EveryDollar.Domains.PersonalizedContent.Services;
  using EveryDollar.Shared.PersonalizedContent.Models;
  using EveryDollar.Shared.PersonalizedContent.ViewModels;
  using Microsoft.Extensions.DependencyInjection;

  public static class PersonalizedContentBootstrapper
  {
    public static IServiceCollection AddPersonalizedContent(this IServiceCollection services)
    {
      // The repository and both models are singletons, so every consumer shares one instance and
      // its loaded state. The view models are transient, so each resolve gets a new instance that
      // subscribes to the shared model.
      services.AddSingleton<IPersonalizedContentRepository, PersonalizedContentRepository>();
      services.AddSingleton<IPersonalizedContentModel, PersonalizedContentModel>();
      services.AddSingleton<ILessonLibraryModel, LessonLibraryModel>();
      services.AddTransient<IPersonalizedContentComponentViewModel, PersonalizedContentComponentViewModel>();
      services.AddTransient<ILessonLibraryViewModel, LessonLibraryViewModel>();

      return services;
    }
  }
}
