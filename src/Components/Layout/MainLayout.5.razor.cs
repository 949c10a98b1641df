/*
 * Imports a wallet from a secret phrase, runs a six-digit password pad, and saves a new user's
 * first data. ImportWallet checks storage permission and the form, then calls
 * AppService.ImportUserWallet. On success it passes the returned address, ids and seed phrases to
 * CreateDefaultUserData. That method builds a default account and two networks, puts them on
 * Setting, writes each one to SecureStorage and navigates to /home. The pad keeps digits in
 * `password`, copies them into six display fields through UpdateUI, and on the sixth digit checks
 * a hash before opening the modal chosen by formAction.
 */
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components;
using VelteVik.Model;
using VelteVik.Servies;
using System.Security.Claims;
using System.Security.Cryptography;
using Microsoft.JSInterop;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Numerics;
using System.IdentityModel.Tokens.Jwt;
using Microsoft.IdentityModel.Tokens;
using System.Net;
using System.Text.Encodings.Web;
using System.Text.Json;
using static System.Net.WebRequestMethods;
using System.Drawing;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Security.Principal;


namespace VelteVik.Components.Layout;
public partial class MainLayout : LayoutComponentBase
{
    #region Properties
    [Inject]
    EventService EventService { get; set; } = default!;

    [Inject]
    IJSRuntime JSRuntime { get; set; } = default!;

    [Inject]
    IAppServices AppService { get; set; } = default!;

    [Inject]
    NavigationManager NavManager { get; set; } = default!;


    /// <summary>
    /// Matches the IdNetworks of the BNB Smart Chain entry that CreateDefaultUserData makes the
    /// active network.
    /// </summary>
    private string selectedItemNetworkId = "56";
    private string activeHome = "";
    private string activeP2p = "";
    private string activeGift = "";
    private string activeSettings = "";
    private string browserActive = "";
    private string NameUpdate = "";
    private string nameUpdateValidate = "";
    private bool isDisabledEdit = true;
    private bool isDisabledDeleteAccount = true;
    private bool isLoading = true;
    private bool isDisableAddtoken = true;
    private string contractAddress = "";
    private string contractSymbol = "";
    private int contractDecimalNumber = 18;
    private string contractAddressValidate = "";
    private string privateKeyValidate = "";
    private bool isDisabledConfirmImportAccount = true;
    private bool isSendTokenInput = true;
    private string GasTransfer = "";
    private bool isButtonSendDisabled = true;
    private string feesRequired = "";
    private bool IsSwapAsset = true;
    private string SwapAmount = "";
    private string SwapBuyAmount = "";
    private string swapAmountValidate = "";
    private string buyContractValidate = "";
    private bool isButtonSwapDisabled = true;
    private bool isSwapTokenInput = true;
    private string paymentRequired = "";
    private bool isButtonPayDisabled = true;
    private string payaccepted = "USDT";
    private string webUrl = "";
    private int pageSize = 10;
    private bool isDisableCreate = true;
    private string Password = "";
    private string PasswordConfirm = "";
    private string passwordValidate = string.Empty;
    private string passwordConfirmValidate = string.Empty;
    private string sponsorValidate = string.Empty;
    private bool isDisabledImport = true;
    private string ImportPassword = "";
    private string ImportPasswordConfirm = "";
    private string ImportSecretPhrase = "";
    private string importPasswordValidate = string.Empty;
    private string importPasswordConfirmValidate = string.Empty;
    private string importSponsorValidate = string.Empty;
    private string importSecretPhraseValidate = string.Empty;
    private string cfpassword1 = "";
    private string cfpassword2 = "";
    private string cfpassword3 = "";
    private string cfpassword4 = "";
    private string cfpassword5 = "";
    private string cfpassword6 = "";
    /// <summary>
    /// Digits typed on the pad, oldest first; passwordAction never lets it grow past six.
    /// </summary>
    private List<string> password = new List<string>();
    private string qrcodeOK = "";

    /// <summary>
    /// Read once from Pages.P2p.secretKey when this type is first initialized.
    /// </summary>
    private static string secretKey = Pages.P2p.secretKey;
    private static string issuer = "veltevikApp";
    /// <summary>
    /// These static fields are shared by every MainLayout instance, so a value set here, for
    /// example by a JS callback, outlives any one component.
    /// </summary>
    private static string SendTokenTo = "";
    private static string sendTokenToValidate = "";
    private static string SendTokenAmount = "";
    private static string sendTokenAmountValidate = "";
    private static int pageIndex = 1;
    private static string Sponsor = "";
    private static string ImportSponsor = "";
    #endregion

    #region Method
    /// <summary>
    /// Returns without a message if storage permission is refused or CheckValidImportWallet fails,
    /// and the UI is not locked in either case.
    /// </summary>
    async void ImportWallet()
    {
        var resultStorage = await EventService.RequestStoragePermission();
        if (!resultStorage)
        {
            return;
        }

        var check = CheckValidImportWallet();
        if (!check)
        {
            return;
        }
        // Every path after the lock reaches UnLockUI: the catch block, and the end of the method
        // for both success and failure results.
        LockUI();
        var request = new CreateWalletModel();
        request.Password = ImportPassword;
        request.Sponsor = ImportSponsor;
        request.SecretPhrase = ImportSecretPhrase;
        request.CountryId = "";
        request.MachineId = "";

        CreateWalletResponse result;
        try
        {
            result = await AppService.ImportUserWallet(request);
        }
        catch (Exception)
        {
            UnLockUI();
            await JSRuntime.InvokeVoidAsync("ShowMsg", "Request failed. Please try again.");
            return;
        }
        // A MemberId above zero is a successful import and -1 is a bad sponsor. A null UserLogin,
        // zero or any other negative id changes nothing visible.
        if (result.IsSuccess)
        {
            var userinfo = result.UserLogin;
            if (userinfo != null)
            {
                if (userinfo.MemberId > 0)
                {
                    // CreateDefaultUserData is async void and not awaited, so the UnLockUI and
                    // StateHasChanged below run before its storage writes finish. An empty private
                    // key is passed, and isImport true marks the wallet as backed up.
                    CreateDefaultUserData(userinfo.Address, userinfo.MemberId, userinfo.UserAccountId, ImportPassword, userinfo.SeedPhrases, "", true);
                }
                else if (userinfo.MemberId == -1)
                {
                    importSponsorValidate = "Sponsor is invalid";
                }
            }
                      
        }
        else
        {
            await JSRuntime.InvokeVoidAsync("ShowMsg", "Transaction error. Please check the information.");
        }
        UnLockUI();
        StateHasChanged();
    }

    /// <summary>
    /// Static so that JS can call it without an instance reference. It only sets ImportSponsor and
    /// does not re-render, so the value appears on the next render.
    /// </summary>
    [JSInvokable]
    public static void UpdateImportScanQRUser( string sponsor)
    {
        ImportSponsor = sponsor;       
    }

    /// <summary>
    /// Nothing happens if camera permission is denied; otherwise the JS scanner starts in
    /// "scanner-container" with the argument "3".
    /// </summary>
    public async void ScanImportQRUser()
    {
        var result = await EventService.RequestCameraPermission();
        if (result)
        {
            await JSRuntime.InvokeVoidAsync("startQrScanner", "scanner-container", "3");

        }
    }
    
    /// <summary>
    /// Appends one digit and redraws. For example, the fifth digit gives a Count of 5 and fills
    /// cfpassword5, with no check yet. The sixth makes Count 6 and triggers verification.
    /// </summary>
    void passwordAction(string val)
    {
        if (password.Count < 6)
        {
            password.Add(val);
        }

        UpdateUI();

        //verify password
        if (password.Count == 6)
        {
            // With no UserBasicDetail the check is skipped, but the pad is still cleared below.
            if (Setting.UserBasicDetail!=null)
            {
                string _password = string.Join("", password);
                // Compares the hash of the joined digits with the stored Password.
                // CreateDefaultUserData fills that field with Md5Encode of the chosen password.
                if (EventService.Md5Encode(_password)== Setting.UserBasicDetail.Password)
                {
                    // These JS calls are not awaited, so the method goes on to clearPassword
                    // without waiting for the modals.
                    JSRuntime.InvokeVoidAsync("CloseModel", "ActionPassword");
                    // Only these two formAction values open a follow-up modal; any other value
                    // just closes the pad.
                    if (formAction == (int)FormActions.PrivatekeyInformation)
                    {
                        JSRuntime.InvokeVoidAsync("OpenModel", "PrivateKeyInfoModel");
                    }
                    else if (formAction == (int)FormActions.Deletewallet)
                    {
                        JSRuntime.InvokeVoidAsync("OpenModel", "DeleteAccountModel");
                    }
                }
                else
                {
                    JSRuntime.InvokeVoidAsync("ShowMsg", "Password is invalid");
                }
            }
            // Cleared after both a match and a mismatch, so the next attempt starts from an empty
            // pad.
            clearPassword();
        }
    }
    /// <summary>
    /// Sets only the fields whose index exists and never blanks the rest. Callers that shrink the
    /// list therefore blank all six fields first.
    /// </summary>
    private void UpdateUI()
    {
        if (password.Count > 0)
        {
            cfpassword1 = password[0];
        }
        if (password.Count > 1)
        {
            cfpassword2 = password[1];
        }
        if (password.Count > 2)
        {
            cfpassword3 = password[2];
        }
        if (password.Count > 3)
        {
            cfpassword4 = password[3];
        }
        if (password.Count > 4)
        {
            cfpassword5 = password[4];
        }
        if (password.Count > 5)
        {
            cfpassword6 = password[5];
        }
        StateHasChanged();
    }
    void clearPassword()
    {
        cfpassword1 = cfpassword2 = cfpassword3 = cfpassword4 = cfpassword5 = cfpassword6 = "";
        password = new List<string>();
        UpdateUI();
    }
    /// <summary>
    /// For example, with three digits it blanks all six fields, removes the third and lets UpdateUI
    /// refill the first two. With an empty list the fields are blanked but no re-render is
    /// requested.
    /// </summary>
    void deleteAction()
    {
        cfpassword1 = cfpassword2 = cfpassword3 = cfpassword4 = cfpassword5 = cfpassword6 = "";
        if (password.Count > 0)
        {
            password.RemoveAt(password.Count - 1);
            UpdateUI();
        }
    }
    /// <summary>
    /// Does nothing if memberAddress or seedPhrases is null. Otherwise it creates one "Main
    /// account" holding CreateDefaultAsset's assets.
    /// </summary>
    public async void CreateDefaultUserData(string memberAddress, int memberId, int UserAccountId, string password,string seedPhrases, string privateKey, bool isImport)
    {
        if (memberAddress != null && seedPhrases != null)
        {
            List<Account> userAccount = new List<Account>();
            //Setting Account Active
            List<Asset> listasset = CreateDefaultAsset();
            Account objaountActive = new Account { Address = memberAddress, Name = "Main account", UserID = memberId, PrivateKey = privateKey, AccountId = UserAccountId, Asset = listasset };
            userAccount.Add(objaountActive);

            //Setting BasicDetail
            UserBasicDetail objbasicDetail = new UserBasicDetail();
            objbasicDetail.UserID = memberId;
            // Only the Md5Encode result is kept, and passwordAction later compares against it.
            objbasicDetail.Password = Md5Encode(password);
            objbasicDetail.Address = memberAddress;
            objbasicDetail.SeedPhrases = seedPhrases;
            // Imported wallets are marked as backed up; created ones are not.
            objbasicDetail.IsBackup = isImport;
            objbasicDetail.Country = "null";
            List<Networks> listNetwork = new List<Networks>();
               Networks GethNetwork = new Networks { Symbol = "ETH", Name = "Ethereum Mainnet", ExplorerURL = "https://etherscan.io", IdNetworks = "1", Url = "https://mainnet.infura.io/v3/", Logo = "/images/network/eth_logo.png" };
               listNetwork.Add(GethNetwork);

            Networks BNBNetwork = new Networks { Symbol = "BNB", Name = "BNB Smart Chain", ExplorerURL = "https://bscscan.com/", IdNetworks = "56", Url = "https://bsc-dataseed.binance.org/", Logo = "/images/network/bnb.png" };
            listNetwork.Add(BNBNetwork);

            // Setting is assigned before the writes, so the in-memory state stays set even if
            // saving fails.
            Setting.userNetworks = listNetwork;
            Setting.networksActive = BNBNetwork;
            Setting.UserBasicDetail = objbasicDetail;
            Setting.accountActive = objaountActive;
            Setting.userAccount = userAccount;

            // These five keys are the ones AppLaunch reads back on the next start, where a stored
            // UserBasicDetail sends the user to /login.
            try
            {
                string userNetworksStr = JsonConvert.SerializeObject(Setting.userNetworks);
                await SecureStorage.SetAsync("userNetworks", userNetworksStr);
                string networksActiveStr = JsonConvert.SerializeObject(Setting.networksActive);
                await SecureStorage.SetAsync("networksActive", networksActiveStr);
                string UserBasicDetailStr = JsonConvert.SerializeObject(Setting.UserBasicDetail);
                await SecureStorage.SetAsync("UserBasicDetail", UserBasicDetailStr);
                string accountActiveStr = JsonConvert.SerializeObject(Setting.accountActive);
                await SecureStorage.SetAsync("accountActive", accountActiveStr);
                string userAccountStr = JsonConvert.SerializeObject(Setting.userAccount);
                await SecureStorage.SetAsync("userAccount", userAccountStr);
            }
            catch (Exception ex)
            {
                // On failure it returns before closing the modal or navigating.
                await JSRuntime.InvokeVoidAsync("ShowMsg", "Saving the wallet failed. Please try again.");
                return;
            }

            // Closes whichever modal started the flow, based on isImport.
            if (isImport)
            {
                await JSRuntime.InvokeVoidAsync("CloseModel", "ImportWalletModel");
            }
            else
            {
                await JSRuntime.InvokeVoidAsync("CloseModel", "CreateWalletModel");
            }
            UnLockUI();
            LoadCurrency();
            StateHasChanged();
            // Navigates without forcing a reload, then raises the refresh event so listeners
            // reload the new data.
            NavManager.NavigateTo("/home",false,false);

            EventService.RaiseReloadAndRefreshRequest();
        }
    }
    #endregion
}
