/*
 * Drives the layout's menu highlighting and the wallet actions reachable from it: editing,
 * creating, importing and deleting accounts, choosing networks, adding and removing assets,
 * sending tokens and checking swap input. Most handlers read and write the static Setting state,
 * save the changed objects as Newtonsoft JSON in SecureStorage, call LoadCurrency to refresh data
 * through EventService, and drive modals through the JS functions OpenModel, CloseModel and
 * ShowMsg. Server calls go through AppService between LockUI and UnLockUI, and an exception
 * becomes a retry message. Several flows need a set order: EditAccount sets updateAccount before
 * SubmitUpdate or DeleteAccountNow use it, ShowPrivateKey and DeleteAccount set formAction before
 * opening the shared password modal, and SendAsset validates and estimates the fee before
 * ConfirmSendAsset submits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Security.Cryptography;
using VelteVik.Servies;
using VelteVik.Model;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace VelteVik.Components.Layout;

public partial class MainLayout
{
    /// <summary>
    /// Clears every menu highlight so that OnLocationChanged can then mark only the sections
    /// matching the new URI.
    /// </summary>
    private void ResetActiveMenu()
    {
        activeHome = "";
        activeP2p = "";
        activeGift = "";
        browserActive = "";
        activeSettings = "";
    }

    /// <summary>
    /// Starts on the home section with notifications shown and the gift and P2P extras hidden, then
    /// follows later navigation through LocationChanged.
    /// </summary>
    protected override void OnInitialized()
    {
        activeHome = "active";
        // networksActive may not be loaded yet; in that case selectedItemNetworkId keeps its
        // current value.
        if (Setting.networksActive != null)
        {
            selectedItemNetworkId = Setting.networksActive.IdNetworks!;
        }
        IsGiftCartVisible = false;
        IsP2pHisVisible = false;
        IsNotiVisible = true;

        NavManager.LocationChanged += OnLocationChanged;
        // LoadCurrency and GetUserNotification are not awaited here, so the first render happens
        // before the currency load finishes; LoadCurrency re-renders when it ends.
        LoadCurrency();
        GetUserNotification();
    }

    /// <summary>
    /// Recomputes the menu state from scratch on each navigation by substring matching on the full
    /// URI, so a word anywhere in the path or query selects a section.
    /// </summary>
    private void OnLocationChanged(object sender, LocationChangedEventArgs e)
    {
        ResetActiveMenu();
        IsGiftCartVisible = false;
        IsP2pHisVisible = false;
        IsNotiVisible = false;
        var uri = NavManager.Uri;
        // Contains matches substrings, so "p2p" alone already covers p2pdetail and p2phistory, and
        // because this branch is tested first any URI containing "p2p" never reaches the gift
        // branches.
        if (uri.Contains("p2p") || uri.Contains("p2pdetail") || uri.Contains("p2phistory"))
        {
            activeP2p = "active";
            IsP2pHisVisible = true;
        }
        else if (uri.Contains("gift") || uri.Contains("productlist") || uri.Contains("buydetail") || uri.Contains("buyhistory"))
        {
            activeGift = "active";
            IsGiftCartVisible = true;
        }
        else if (uri.Contains("myproduct") || uri.Contains("senddetail") || uri.Contains("sendhistory"))
        {
            activeGift = "active";
            IsGiftCartVisible = true;
        }
        else if (uri.Contains("setup"))
        {
            activeSettings = "active";
        }
        else if (uri.Contains("browser"))
        {
            browserActive = "active";
        }
        // This is a separate if rather than an else-if, so a URI containing both "home" and, say,
        // "setup" highlights both items; the BaseUri comparison catches the bare root address,
        // which contains no section word.
        if (uri.Contains("home") || uri == NavManager.BaseUri)
        {
            activeHome = "active";
            IsNotiVisible = true;
        }
        // The handler runs outside Blazor's own event dispatch, so the re-render has to be
        // requested explicitly.
        this.StateHasChanged();

        if (uri.Contains("productlist"))
        {
            // Removing the handler before adding it keeps exactly one subscription however often
            // productlist is visited; removing a handler that was never added does nothing.
            EventService.UpdateMainLayoutRequested -= UpdateMainLayoutRequested;
            EventService.UpdateMainLayoutRequested += UpdateMainLayoutRequested;
        }
    }

    /* setup */
    private void ResetAccountForm()
    {
        // Puts the account form back into read-only mode with the private key hidden.
        isDisabledEdit = true;
        isShowKey = false;
    }
    private void EnableEditName()
    {
        isDisabledEdit = false;
    }

    /// <summary>
    /// Renames the account chosen by EditAccount, matched by AccountId, and saves the whole account
    /// list again. As an async void handler it cannot be awaited by its caller.
    /// </summary>
    private async void SubmitUpdate()
    {
        // The else branch sets the name message for any failed condition, including a missing
        // updateAccount or account list; only an exactly empty name is caught by the first test.
        if (NameUpdate != "" && updateAccount != null && Setting.userAccount != null)
        {
            List<Account> userAccount = Setting.userAccount;
            List<Account> templst = new List<Account>();
            // The existing Account objects are renamed in place and put into a new list, so any
            // other reference to the same instance also sees the new name.
            foreach (var acc in userAccount)
            {
                if (acc.AccountId == updateAccount.AccountId)
                {
                    acc.Name = NameUpdate;
                }
                templst.Add(acc);
            }
            Setting.userAccount = templst;
            var userAccStr = Newtonsoft.Json.JsonConvert.SerializeObject(Setting.userAccount);
            await SecureStorage.SetAsync("userAccount", userAccStr);

            isDisabledEdit = true;
            await JSRuntime.InvokeVoidAsync("ShowMsg", "Update successfuly");
            this.StateHasChanged();
        }
        else
        {
            nameUpdateValidate = "Name is invalid";
        }
    }

    /// <summary>
    /// formAction 1 marks the pending action as revealing the key; the password modal opened next
    /// is shared with DeleteAccount, which uses 2, so the value has to be set before the modal
    /// opens.
    /// </summary>
    private async void ShowPrivateKey()
    {
        formAction = 1;
        isShowKey = false;
        await JSRuntime.InvokeVoidAsync("OpenModel", "ActionPassword");
    }

    private void ShowPrivateKeyNow()
    {
        isShowKey = true;
    }
    private void HidePrivateKeyNow()
    {
        isShowKey = false;
    }
    /// <summary>
    /// Toggles the delete confirmation; after any call the two flags are opposite, so the delete
    /// button is enabled only while the confirmation is checked.
    /// </summary>
    private void ConfirmDeleteAccount()
    {
        if (isConfirmDeleteAccount)
        {
            isConfirmDeleteAccount = false;
            isDisabledDeleteAccount = true;
        }
        else
        {
            isConfirmDeleteAccount = true;
            isDisabledDeleteAccount = false;
        }
    }

    /// <summary>
    /// Like ShowPrivateKey, but formAction 2 marks the pending action as deleting the account
    /// selected in EditAccount.
    /// </summary>
    private async void DeleteAccount()
    {
        formAction = 2;
        await JSRuntime.InvokeVoidAsync("OpenModel", "ActionPassword");
    }
    /// <summary>
    /// Removes updateAccount from the saved list and, if it was the active account, makes the first
    /// remaining account active.
    /// </summary>
    private async void DeleteAccountNow()
    {
        // Requiring more than one account means at least one remains after removal, which keeps
        // Setting.userAccount[0] further down valid.
        if (Setting.userAccount != null && updateAccount != null && Setting.userAccount.Count > 1)
        {
            // List.Remove drops the first element equal to updateAccount under Account's equality;
            // if nothing matches, the list is saved unchanged.
            Setting.userAccount.Remove(updateAccount);
            var userAccStr = Newtonsoft.Json.JsonConvert.SerializeObject(Setting.userAccount);
            await SecureStorage.SetAsync("userAccount", userAccStr);

            await JSRuntime.InvokeVoidAsync("CloseModel", "EditAccountName");
            await JSRuntime.InvokeVoidAsync("CloseModel", "DeleteAccountModel");
            // Closes the edit and delete dialogs, then reopens the account list so the user sees
            // the remaining accounts.
            await JSRuntime.InvokeVoidAsync("OpenModel", "ModalBasic");
            if (Setting.accountActive != null && Setting.accountActive.AccountId == updateAccount.AccountId)
            {
                // The new active account is saved under its own key and the currency data is
                // reloaded for it.
                Setting.accountActive = Setting.userAccount[0];
                var accountActive = Newtonsoft.Json.JsonConvert.SerializeObject(Setting.accountActive);
                await SecureStorage.SetAsync("accountActive", accountActive);
                LoadCurrency();
            }
            this.StateHasChanged();
        }
        else
        {
            await JSRuntime.InvokeVoidAsync("ShowMsg", "It is not possible to delete an entire account");
        }
    }

    /// <summary>
    /// Asks AppService for a new account derived from the user's seed phrase, with an empty private
    /// key, then adds it locally, makes it active and saves it.
    /// </summary>
    private async void CreateUserAccount()
    {
        if (Setting.UserBasicDetail != null && Setting.userAccount != null)
        {
            AccountModel newAcc = new AccountModel();
            newAcc.MemberId = Setting.UserBasicDetail.UserID;
            newAcc.SeedPhrases = Setting.UserBasicDetail.SeedPhrases;
            newAcc.PrivateKey = "";
            LockUI();
            AccountResponse acc;
            try
            {
                acc = await AppService.CreateAccount(newAcc);
            }
            catch (Exception)
            {
                // The UI is unlocked before the message so the user can retry at once.
                UnLockUI();
                await JSRuntime.InvokeVoidAsync("ShowMsg", "Request failed. Please try again.");
                return;
            }
            UnLockUI();
            // The default name uses the count before adding: with two accounts already stored the
            // new one is named "Account 2".
            if (acc.IsSuccess && acc.account != null)
            {
                List<Account> lst = Setting.userAccount;
                List<Asset> asset = CreateDefaultAsset();
                Account accAdd = new Account()
                {
                    Address = acc.account.Address,
                    Name = "Account " + lst.Count().ToString(),
                    UserID = newAcc.MemberId,
                    PrivateKey = acc.account.PrivateKey,
                    AccountId = acc.account.UserAccountId,
                    Asset = asset
                };
                lst.Add(accAdd);

                // The new account becomes active at once and is saved under accountActive before
                // the list itself is saved.
                var accItem = Newtonsoft.Json.JsonConvert.SerializeObject(accAdd);
                await SecureStorage.SetAsync("accountActive", accItem);
                Setting.accountActive = accAdd;
                Setting.userAccount = lst;
                // UserBasicDetail is not modified in this method; it is saved again as it stands.
                var userstr = Newtonsoft.Json.JsonConvert.SerializeObject(Setting.UserBasicDetail);
                await SecureStorage.SetAsync("UserBasicDetail", userstr);
                var userAccountList = Newtonsoft.Json.JsonConvert.SerializeObject(Setting.userAccount);
                await SecureStorage.SetAsync("userAccount", userAccountList);
                await JSRuntime.InvokeVoidAsync("CloseModel", "ModalBasic");
                this.StateHasChanged();
                LoadCurrency();
            }
            else
            {
                await JSRuntime.InvokeVoidAsync("ShowMsg", "Transaction error. Please check the information.");
            }
            UnLockUI();
            this.StateHasChanged();
        }
    }

    /// <summary>
    /// Called while rendering the account list; it copies the active account's id into
    /// selectedAccountId first, so the checked radio always follows Setting.accountActive.
    /// </summary>
    private bool IsItemChecked(Account selected)
    {
        if (Setting.accountActive != null)
        {
            selectedAccountId = Setting.accountActive.AccountId;
        }
        return selected.AccountId == selectedAccountId;
    }

    // Method to handle radio button change event
    private void OnRadioChange(Account selected)
    {
        // Set the selected item to the one related to the clicked radio button
        selectedAccountId = selected.AccountId;
        // The storage write and modal close are started without awaiting, so LoadCurrency begins
        // before either finishes.
        Setting.accountActive = selected;
        var accItem = Newtonsoft.Json.JsonConvert.SerializeObject(Setting.accountActive);
        SecureStorage.SetAsync("accountActive", accItem);
        JSRuntime.InvokeVoidAsync("CloseModel", "ModalBasic");

        LoadCurrency();
    }

    /// <summary>
    /// Called fire-and-forget from many handlers; a failure shows a message instead of propagating,
    /// and the re-render runs in both cases.
    /// </summary>
    public async void LoadCurrency()
    {
        try
        {
            await EventService.LoadCurrency();
        }
        catch (Exception)
        {
            await JSRuntime.InvokeVoidAsync("ShowMsg", "Downloading data failed. Please try again");
        }
        this.StateHasChanged();
    }

    /// <summary>
    /// Loads the chosen account into the edit form and draws a QR code of its address into
    /// accoutQrCodeContainer; the key stays hidden until the password step.
    /// </summary>
    private void EditAccount(Account selected)
    {
        isShowKey = false;
        updateAccount = selected;
        NameUpdate = selected.Name;
        JSRuntime.InvokeVoidAsync("generateQrCode", selected.Address, "accoutQrCodeContainer");
    }
    private void ImportPage()
    {
        JSRuntime.InvokeVoidAsync("CloseModel", "ModalBasic");
    }

    /// <summary>
    /// Uses the browser clipboard API through JS interop, then confirms with a message.
    /// </summary>
    private async Task CopyToClipboard(string copyVal)
    {
        await JSRuntime.InvokeVoidAsync("navigator.clipboard.writeText", copyVal);
        await JSRuntime.InvokeVoidAsync("ShowMsg", "Copied to clipboard");
    }

    // Method to handle radio button change event
    private void OnRadioNetworksChange(Networks selected)
    {
        // Set the selected item to the one related to the clicked radio button
        selectedItemNetworkId = selected.IdNetworks;
        // Same pattern as OnRadioChange: save the choice without awaiting, close the list,
        // re-render, then reload currency data for the new network.
        Setting.networksActive = selected;
        var networksActive = Newtonsoft.Json.JsonConvert.SerializeObject(Setting.networksActive);
        SecureStorage.SetAsync("networksActive", networksActive);
        JSRuntime.InvokeVoidAsync("CloseModel", "ModalBasic");
        this.StateHasChanged();
        LoadCurrency();
    }

    // Method to determine if an item is checked
    private bool IsItemNetworksChecked(Networks selected)
    {
        // Like IsItemChecked, it resyncs the selected id from Setting during render.
        if (Setting.networksActive != null)
        {
            selectedItemNetworkId = Setting.networksActive.IdNetworks;
        }
        return selected.IdNetworks == selectedItemNetworkId;
    }

    /// <summary>
    /// delete network
    /// </summary>
    /// <param name="deleted"></param>
    private async void DeleteNetworks(Networks deleted)
    {
        // Moves a network from the user's list back to the full list and saves both lists. Add
        // does not check for duplicates, so deleting one already in fullNetworks lists it twice.
        if (Setting.userNetworks != null && Setting.fullNetworks != null)
        {
            Setting.userNetworks.Remove(deleted);
            Setting.fullNetworks.Add(deleted);
            var memberIdString = Newtonsoft.Json.JsonConvert.SerializeObject(Setting.userNetworks);
            await SecureStorage.SetAsync("userNetworks", memberIdString);
            var networkString = Newtonsoft.Json.JsonConvert.SerializeObject(Setting.fullNetworks);
            await SecureStorage.SetAsync("fullNetworks", networkString);
            this.StateHasChanged();
        }
    }
    /// <summary>
    /// Requires a logged-in user and camera permission before starting the scanner in
    /// scanner-container with the argument "1"; without login it opens the create-wallet modal, and
    /// a refused permission ends silently.
    /// </summary>
    public async void ScanQRCode()
    {
        if (EventService.checkLogin())
        {
            if (await EventService.RequestCameraPermission())
            {
                await JSRuntime.InvokeVoidAsync("startQrScanner", "scanner-container", "1");
            }
        }
        else
        {
            OpenCreateWalletModel();
        }
    }

    /// <summary>
    /// Opens the receive sheet and draws the active account's address as a QR code; nothing happens
    /// if there is no active account.
    /// </summary>
    private void GenerateQRCode()
    {
        if (EventService.checkLogin())
        {
            if (Setting.accountActive != null)
            {
                JSRuntime.InvokeVoidAsync("OpenModel", "receiveActionSheet");
                JSRuntime.InvokeVoidAsync("CloseModel", "sidebarPanel");
                JSRuntime.InvokeVoidAsync("generateQrCode", Setting.accountActive.Address, "qrCodeContainer");
            }
        }
        else
        {
            OpenCreateWalletModel();
        }
    }

    /// <summary>
    /// Shared gate for menu actions: logged-in users get the requested modal, others get the
    /// create-wallet modal.
    /// </summary>
    public void GotoModel(string page)
    {
        if (EventService.checkLogin())
        {
            JSRuntime.InvokeVoidAsync("CloseModel", "sidebarPanel");
            JSRuntime.InvokeVoidAsync("OpenModel", page);
        }
        else
        {
            OpenCreateWalletModel();
        }
    }
    public void GotoPage(string page)
    {
        if (EventService.checkLogin())
        {
            // forceLoad false keeps navigation inside the app, which raises LocationChanged and so
            // updates the menu through OnLocationChanged.
            NavManager.NavigateTo(page, false);
            JSRuntime.InvokeVoidAsync("CloseModel", "sidebarPanel");
        }
        else
        {
            OpenCreateWalletModel();
        }
    }
    /// <summary>
    /// Fallback for actions that need a wallet: closes the sidebar and opens the modal named by
    /// PageName.createWalletModel.
    /// </summary>
    private void OpenCreateWalletModel()
    {
        JSRuntime.InvokeVoidAsync("CloseModel", "sidebarPanel");
        JSRuntime.InvokeVoidAsync("OpenModel", PageName.createWalletModel);
    }
    /// <summary>
    /// Delete assets
    /// </summary>
    /// <param name="asset"></param>
    private async void DeleteAssets(Asset asset)
    {
        // The guard needs assetsActive even though only accountActive.Asset is filtered below.
        if (Setting.assetsActive != null &&
            Setting.accountActive != null && asset != null)
        {
            var assets = new List<Asset>();
            foreach (var item in Setting.accountActive.Asset)
            {
                // Filtering is by Symbol alone, so every asset with that symbol is removed,
                // including ones on other networks.
                if (item.Symbol != asset.Symbol)
                {
                    assets.Add(item);
                }
            }
            Setting.accountActive.Asset = assets;
            var accItem = Newtonsoft.Json.JsonConvert.SerializeObject(Setting.accountActive);
            await SecureStorage.SetAsync("accountActive", accItem);
            LoadCurrency();
            this.StateHasChanged();
        }

    }

    /// <summary>
    /// isLoading and assetCurrent are set before the modal opens, so the history modal starts in
    /// its loading state for this asset.
    /// </summary>
    private void HistoryData(Asset asset)
    {
        if (asset != null)
        {
            isLoading = true;
            assetCurrent = asset;
            JSRuntime.InvokeVoidAsync("OpenModel", "HistoyTokenModel");
        }
    }

    /* add Token */
    private async void GetTokenInfo()
    {
        // The add button stays disabled until a lookup succeeds. A contractAddress of 40
        // characters or fewer stops here with no message; a standard 0x-prefixed Ethereum address
        // is 42 characters.
        isDisableAddtoken = true;
        contractAddressValidate = "";
        if (contractAddress.Length > 40 && Setting.networksActive != null)
        {
            TokenModel token = new TokenModel();
            token.Url = Setting.networksActive.Url;
            token.IdNetworks = Setting.networksActive.IdNetworks;
            token.ContractAddress = contractAddress;
            LockUI();
            TokenIfoResponse token_ifo;
            try
            {
                token_ifo = await AppService.GetTokenByContract(token);
            }
            catch (Exception)
            {
                UnLockUI();
                await JSRuntime.InvokeVoidAsync("ShowMsg", "Request failed. Please try again.");
                return;
            }
            UnLockUI();
            if (token_ifo.IsSuccess && token_ifo.TokenIfo != null)
            {
                TokenIfo ifo = token_ifo.TokenIfo;
                // A successful response with an empty token name still counts as invalid.
                if (ifo.Name != null && ifo.Name != "")
                {
                    tokenInfo = ifo;
                    contractSymbol = tokenInfo.Symbol;
                    contractDecimalNumber = tokenInfo.Decimals;
                    isDisableAddtoken = false;
                }
                else
                {
                    contractAddressValidate = "Token invalid";
                }
            }
            else
            {
                contractAddressValidate = "Token invalid";
            }
            this.StateHasChanged();
        }
    }

    private void AddContract()
    {
        // Rechecks the lookup result and the address length, and requires a symbol of at least two
        // characters before adding anything.
        if (Setting.networksActive != null &&
            Setting.accountActive != null &&
            tokenInfo != null && tokenInfo.Name != "" &&
            contractSymbol != null &&
            contractAddress.Length > 40 &&
            contractSymbol.Length > 1 && tokenInfo.Name != null)
        {
            // The logo path is built from the symbol: "USDT" gives "/images/coin/USDT.png". Amount
            // starts at 0 until LoadCurrency refreshes balances.
            Asset asset = new Asset
            {
                Symbol = contractSymbol,
                Name = tokenInfo.Name,
                Network = Setting.networksActive.IdNetworks,
                ContractAddress = contractAddress,
                Decimals = tokenInfo.Decimals,
                Logo = "/images/coin/" + contractSymbol + ".png",
                Amount = 0
            };
            Setting.accountActive.Asset.Add(asset);
            var accItem = Newtonsoft.Json.JsonConvert.SerializeObject(Setting.accountActive);
            // Saved without awaiting; the form's address and symbol are cleared afterwards, but
            // tokenInfo keeps the last lookup.
            SecureStorage.SetAsync("accountActive", accItem);
            LoadCurrency();
            contractAddress = "";
            contractSymbol = "";
            JSRuntime.InvokeVoidAsync("CloseModel", "AddtokenForm");
        }
    }

    /* import Account */
    private void ConfirmImportAccount()
    {
        // Same toggle as ConfirmDeleteAccount: the import button is enabled only while the
        // confirmation is checked.
        if (isCheckedConfirmImportAccount)
        {
            isCheckedConfirmImportAccount = false;
            isDisabledConfirmImportAccount = true;
        }
        else
        {
            isCheckedConfirmImportAccount = true;
            isDisabledConfirmImportAccount = false;
        }
    }
    /// <summary>
    /// Imports an account from a private key through AppService, following the same add, activate
    /// and save steps as CreateUserAccount, then clears the key and resets the confirmation.
    /// </summary>
    private async void ImportUserAccount()
    {
        privateKeyValidate = "";
        // A blank or whitespace key is rejected before any request is made.
        if (String.IsNullOrWhiteSpace(privateKey))
        {
            privateKeyValidate = "Private Key is required";
            return;
        }
        if (Setting.UserBasicDetail != null && privateKey != null && Setting.userAccount != null)
        {
            privateKeyValidate = "";
            AccountModel newAcc = new AccountModel();
            newAcc.MemberId = Setting.UserBasicDetail.UserID;
            newAcc.PrivateKey = privateKey;
            newAcc.SeedPhrases = "";
            LockUI();
            AccountResponse acc;
            try
            {
                acc = await AppService.ImportAccount(newAcc);
            }
            catch (Exception)
            {
                UnLockUI();
                await JSRuntime.InvokeVoidAsync("ShowMsg", "Request failed. Please try again.");
                return;
            }
            if (acc.IsSuccess && acc.account != null)
            {
                List<Account> lst = Setting.userAccount;
                List<Asset> asset = CreateDefaultAsset();
                Account accAdd = new Account()
                {
                    Address = acc.account.Address,
                    Name = "Account " + lst.Count().ToString(),
                    UserID = newAcc.MemberId,
                    AccountId = acc.account.UserAccountId,
                    PrivateKey = acc.account.PrivateKey,
                    Asset = asset
                };
                lst.Add(accAdd);
                Setting.accountActive = accAdd;
                Setting.userAccount = lst;
                var userstr = Newtonsoft.Json.JsonConvert.SerializeObject(Setting.UserBasicDetail);
                await SecureStorage.SetAsync("UserBasicDetail", userstr);
                var storageActive = Newtonsoft.Json.JsonConvert.SerializeObject(Setting.accountActive);
                await SecureStorage.SetAsync("accountActive", storageActive);
                var userAcc = Newtonsoft.Json.JsonConvert.SerializeObject(Setting.userAccount);
                await SecureStorage.SetAsync("userAccount", userAcc);

                await JSRuntime.InvokeVoidAsync("CloseModel", "ImportAccountModel");
                // The entered key and the confirmation checkbox are cleared only after a
                // successful import.
                privateKey = "";
                isCheckedConfirmImportAccount = false;
                isDisabledConfirmImportAccount = true;
                this.StateHasChanged();
                LoadCurrency();
            }
            else
            {
                await JSRuntime.InvokeVoidAsync("ShowMsg", "Transaction error. Please check the information.");
            }
            UnLockUI();
            this.StateHasChanged();
            UnLockUI();
        }
    }

    //Send token
    public static void UpdateSendToken(ChangeEventArgs e)
    {
        // Static, so it writes the static AssetSend; it picks the first active asset with the
        // chosen symbol, or null if none matches.
        if (e.Value != null)
        {
            var symbol = e.Value.ToString();
            if (symbol != null && Setting.assetsActive != null)
            {
                AssetSend = Setting.assetsActive.Where(x => x.Symbol == symbol).FirstOrDefault();
            }
        }
    }
    /// <summary>
    /// Marked JSInvokable so JavaScript can set the destination address directly; being static, it
    /// needs no component instance.
    /// </summary>
    [JSInvokable]
    public static void UpdateSendTokenAddress(string address)
    {
        SendTokenTo = address;
    }


    /// <summary>
    /// Falls back to the first asset when none is chosen, then fills in the asset's full balance,
    /// formatted by double.ToString under the current culture.
    /// </summary>
    private void SendTokenSetMaxAmount()
    {
        if (AssetSend == null && Setting.assetsActive != null)
        {
            AssetSend = Setting.assetsActive.FirstOrDefault();
        }
        if (AssetSend != null)
        {
            SendTokenAmount = AssetSend.Amount.ToString();
        }
    }
    /// <summary>
    /// First step of a send: validates the address and amount, then fetches the native token price
    /// to estimate the fee and decide whether sending can go ahead.
    /// </summary>
    private async void SendAsset()
    {
        sendTokenToValidate = "";
        sendTokenAmountValidate = "";
        isSendTokenInput = true;
        if (AssetSend == null && Setting.assetsActive != null)
        {
            AssetSend = Setting.assetsActive.FirstOrDefault();
        }
        bool isOk = true;
        double floatValue = 0;

        if (AssetSend != null && Setting.networksActive != null)
        {
            // The checks do not stop at the first failure, so address and amount messages can both
            // appear at once.
            if (String.IsNullOrWhiteSpace(SendTokenTo))
            {
                isOk = false;
                sendTokenToValidate = "Please enter or scan address";
            }
            else if (!EventService.IsValidEthereumAddress(SendTokenTo))
            {
                isOk = false;
                sendTokenToValidate = "Address is invalid";
            }

            if (String.IsNullOrWhiteSpace(SendTokenAmount))
            {
                sendTokenAmountValidate = "Please enter an amount";
                isOk = false;
            }
            else if (!double.TryParse(SendTokenAmount, out floatValue))
            {
                sendTokenAmountValidate = "Amount is invalid";
                isOk = false;
            }
            else if (floatValue <= 0)
            {
                sendTokenAmountValidate = "Amount is invalid";
                isOk = false;
            }
            // A failed parse leaves floatValue at 0, so this adds a message then only if the
            // balance is negative.
            if (AssetSend.Amount < floatValue)
            {
                sendTokenAmountValidate = "Account balance is insufficient";
                isOk = false;
            }

            if (!isOk)
            {
                return;
            }
            LockUI();
            TokenPriceResponse tokenUsd;
            try
            {
                tokenUsd = await AppService.GetTokenPrice(Setting.networksActive.Symbol!);
            }
            catch (Exception)
            {
                UnLockUI();
                await JSRuntime.InvokeVoidAsync("ShowMsg", "Request failed. Please try again.");
                return;
            }
            if (tokenUsd.IsSuccess)
            {
                // The fee is estimated as a fixed 0.05 USD in the native token: with a price of
                // 500 gasFrice is 0.0001 and GasTransfer reads "$0.05 ~ 0.00010" followed by the
                // symbol.
                double gasFrice = 0.05 / tokenUsd.TokenPrice;
                GasTransfer = "$0.05 ~ " + gasFrice.ToString("N5") + Setting.networksActive.Symbol;

                //get balance
                double bnbBalance = 0;
                if (Setting.assetsActive != null && Setting.networksActive != null)
                {
                    // The fee balance is taken from the first active asset on the active network.
                    var bnb = Setting.assetsActive.Where(x => x.Network == Setting.networksActive!.IdNetworks).FirstOrDefault();
                    if (bnb != null)
                    {
                        bnbBalance = bnb.Amount;
                    }
                }
                // When the balance is too low, the send button is left as it was and only the
                // message is set; isSendTokenInput still leaves input mode either way.
                if (bnbBalance < gasFrice)
                {
                    feesRequired = "You do not have enough BNB in \u200B\u200Byour account to pay transaction fees on the BNB Smart Chain network";
                }
                else
                {
                    isButtonSendDisabled = false;
                }

                isSendTokenInput = false;
                this.StateHasChanged();
            }
            else
            {
                await JSRuntime.InvokeVoidAsync("ShowMsg", "Transaction error. Please check the information.");
            }
            UnLockUI();
            this.StateHasChanged();
        }
    }

    private async void ConfirmSendAsset()
    {
        // Second step of a send: builds the request from the checked inputs, the active account's
        // address and private key, and a token from GenerateJwtToken for the user's address with 2
        // as the expiry hours.
        if (AssetSend != null && Setting.accountActive != null &&
            Setting.UserBasicDetail != null && Setting.networksActive != null)
        {
            LockUI();
            SendAsset send = new SendAsset();
            send.Symbol = AssetSend.Symbol;
            send.Contract = AssetSend.ContractAddress;
            send.IdNetworks = AssetSend.Network;
            send.To = SendTokenTo;
            send.From = Setting.accountActive.Address;
            send.MemberId = Setting.UserBasicDetail.UserID;
            send.Amount = SendTokenAmount;
            send.PrivateKey = Setting.accountActive.PrivateKey;
            send.Url = Setting.networksActive.Url;
            var userId = Setting.UserBasicDetail.Address;
            int expiresInHours = 2;
            var token = GenerateJwtToken(userId, expiresInHours);
            send.Token = token;
            LockUI();
            SendAssetResponse sendResp;
            try
            {
                sendResp = await AppService.SendAsset(send);
            }
            catch (Exception)
            {
                UnLockUI();
                await JSRuntime.InvokeVoidAsync("ShowMsg", "Request failed. Please try again.");
                return;
            }
            if (sendResp.IsSuccess)
            {
                // On success balances are reloaded, the sheet closed and the form reset; on
                // failure the server's error message is shown as it is.
                LoadCurrency();
                await JSRuntime.InvokeVoidAsync("CloseModel", "sendActionSheet");
                await JSRuntime.InvokeVoidAsync("ShowMsg", "Send token successfully");
                CancelSendAsset();
            }
            else
            {
                await JSRuntime.InvokeVoidAsync("ShowMsg", sendResp.ErrorMessage);
            }
            UnLockUI();
        }
    }
    /// <summary>
    /// Returns the send form to input mode and clears the address and amount; AssetSend stays
    /// selected.
    /// </summary>
    private void CancelSendAsset()
    {
        isSendTokenInput = true;
        SendTokenTo = "";
        SendTokenAmount = "";
    }

    /// <summary>
    /// Swap token
    /// </summary>
    public void UpdateSwapSell(ChangeEventArgs e)
    {
        // Any change disables the swap first; it is enabled again only when CheckValidSwap passes.
        IsSwapAsset = true;
        if (e.Value != null)
        {
            var symbol = e.Value.ToString();
            if (symbol != null && Setting.assetsActive != null)
            {
                AssetSwapSell = Setting.assetsActive.Where(x => x.Symbol == symbol).FirstOrDefault();
                // Choosing the same symbol on both sides sets the message and skips
                // CheckValidSwap, so the swap stays disabled.
                if (AssetSwapBuy != null && AssetSwapSell != null && AssetSwapBuy.Symbol == AssetSwapSell.Symbol)
                {
                    buyContractValidate = "To must different From";
                    return;
                }
                buyContractValidate = "";
                CheckValidSwap();
            }
        }
    }
    public void UpdateSwapBuy(ChangeEventArgs e)
    {
        // Mirror of UpdateSwapSell for the buy side.
        IsSwapAsset = true;
        if (e.Value != null)
        {
            var symbol = e.Value.ToString();
            if (symbol != null && Setting.assetsActive != null)
            {
                AssetSwapBuy = Setting.assetsActive.Where(x => x.Symbol == symbol).FirstOrDefault();
                if (AssetSwapBuy != null && AssetSwapSell != null && AssetSwapBuy.Symbol == AssetSwapSell.Symbol)
                {
                    buyContractValidate = "To must different From";
                    return;
                }
                buyContractValidate = "";
                CheckValidSwap();
            }
        }
    }

    /// <summary>
    /// Validates the typed amount and stores it in floatValueSwap, which CheckValidSwap reads; each
    /// early return leaves the swap disabled.
    /// </summary>
    private void oninputAmountSwap(ChangeEventArgs e)
    {
        IsSwapAsset = true;
        if (e.Value != null)
        {
            SwapAmount = e.Value.ToString()!;
            if (SwapAmount == "")
            {
                swapAmountValidate = "Please enter an amount";
                return;
            }
            else if (!double.TryParse(SwapAmount, out floatValueSwap))
            {
                swapAmountValidate = "Amount is invalid";
                return;
            }
            else if (floatValueSwap <= 0)
            {
                swapAmountValidate = "Amount is invalid";
                return;
            }
            swapAmountValidate = "";
            if (AssetSwapSell != null && AssetSwapSell.Amount < floatValueSwap)
            {
                swapAmountValidate = "Account balance is insufficient";
                return;
            }

            CheckValidSwap();
        }
    }

    private bool CheckValidSwap()
    {
        // Runs every check without stopping early; it sets no messages of its own and only clears
        // them when all pass.
        bool isOk = true;

        if (Setting.assetsActive == null || Setting.assetsActive.Count == 0 || Setting.networksActive == null)
        {
            isOk = false;
        }

        if (String.IsNullOrWhiteSpace(SwapAmount))
        {
            isOk = false;
        }
        else if (!double.TryParse(SwapAmount, out floatValueSwap))
        {
            isOk = false;
        }
        else if (floatValueSwap <= 0)
        {
            isOk = false;
        }

        // Unset sides default to the first asset, so if neither side was chosen both become the
        // same asset and the equal-symbol check below fails.
        if (AssetSwapBuy == null && Setting.assetsActive != null)
        {
            AssetSwapBuy = Setting.assetsActive.FirstOrDefault();
        }

        if (AssetSwapSell == null && Setting.assetsActive != null)
        {
            AssetSwapSell = Setting.assetsActive.FirstOrDefault();
        }
        if (AssetSwapBuy == null || AssetSwapSell == null || AssetSwapBuy.Symbol == AssetSwapSell.Symbol)
        {
            isOk = false;
        }

        // A failed parse earlier sets floatValueSwap to 0, so this check only matters for a valid
        // amount above the sell balance.
        if (AssetSwapSell != null && AssetSwapSell.Amount < floatValueSwap)
        {
            isOk = false;
        }

        if (isOk)
        {
            // Clearing IsSwapAsset enables the swap and removes any earlier amount and pair
            // messages.
            IsSwapAsset = false;
            swapAmountValidate = "";
            buyContractValidate = "";
        }
        return isOk;
    }
}
