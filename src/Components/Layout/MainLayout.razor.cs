/*
 * Holds the state of the main Blazor layout component, kept in one part of a partial class: flags
 * for which panels are shown, the account and asset being worked on, the private-key import
 * inputs, swap settings and digit strings.
 */
using VelteVik.Model;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.JSInterop;
using System.Numerics;
namespace VelteVik.Components.Layout;

public partial class MainLayout : LayoutComponentBase
{
    bool IsGiftCartVisible = false;
    bool IsP2pHisVisible;
    bool IsNotiVisible;
    //====================================== Wallet ================================

    bool isShowKey = false;
    Account? updateAccount;
    bool isConfirmDeleteAccount = false;
    int selectedAccountId = 0; // Store the selected account id for deletion
    /// <summary>
    /// Declared non-nullable but has no initializer, so it holds null until something assigns it.
    /// </summary>
    Asset assetCurrent;
    TokenIfo tokenInfo = new TokenIfo();
    string privateKey = string.Empty;
    bool isCheckedConfirmImportAccount = false;
    //=========================== send coin  ==============

    static Asset? AssetSend;

    //================================= swap ======================
    static Asset? AssetSwapSell;
    /// <summary>
    /// Like the other static asset fields, this is shared by every instance of the layout in the
    /// process rather than kept per component.
    /// </summary>
    static Asset? AssetSwapBuy;
    double floatValueSwap= 0.01;
    bool isAcceptRule = false;
    bool ImportisAcceptRule = false;
    int formAction;

    /// <summary>
    /// The digits are compile-time string constants, so they cannot be reassigned.
    /// </summary>
    const string number0 = "0";
    const string number1 = "1";
    const string number2 = "2";
    const string number3 = "3";
    const string number4 = "4";
    const string number5 = "5";
    const string number6 = "6";
    const string number7 = "7";
    const string number8 = "8";
    const string number9 = "9";

}
