using UnityEngine;

/// <summary>
/// Dialog shown when a player tries to buy an item in the shop, but does not have enough pearls.
/// </summary>
public class OutOfPearlsDialog : Dialog
{

  /// <summary>
  /// Creates the dialog
  /// </summary>
  /// <returns>The created dialog.</returns>
  public static OutOfPearlsDialog Create()
  {
    return GetInstance<OutOfPearlsDialog>(SingletonBehaviour<DialogAssets>.Instance.OutOfPearlsDialog);
  }

  /// <summary>
  /// This gets called when a user clicks OK; close this dialog and show the shop.
  /// </summary>
  public void OkClicked()
  {
    // This dialog is popped before the shop is shown, so OK replaces it instead of stacking under
    // it.
    Pop();
    IAPShopDialog iapDialog = IAPShopDialog.Create();
    iapDialog.Show();
  }

}
