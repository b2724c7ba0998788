/*
 * Three possible results for access: the user has it, does not have it, or it is undetermined.
 */
namespace Lorrivik.Mobile.InAppPurchase
{
  public enum AccessState
  {
    UserCanAccess,
    NoAccess,
    Unknown
  }
}
