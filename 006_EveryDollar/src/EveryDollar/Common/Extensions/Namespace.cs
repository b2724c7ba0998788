// CommonBootstrapper, CurrencyHelper and some 005 files import this namespace; the extension
// methods they use live in SelsaRa.Common.Extensions and EveryDollar.Common.
namespace EveryDollar.Common.Extensions
{
}
