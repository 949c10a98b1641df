/*
 * Handles the main layout's wallet and shop actions: token swaps, the product cart and checkout,
 * notifications, and the create-wallet and import-wallet forms. Swaps run in two steps. SwapAsset
 * fetches a quote and a fee estimate, then ConfirmSwapAsset submits the swap and CancelSwapAsset
 * resets it. Cart edits clone Setting.userCart, recompute totals, swap the clone in and persist it
 * under "userCart". PaymentPage checks balances and BuyNow sends the order. The form input
 * handlers set per-field messages and then call CheckValidCreateWallet or CheckValidImportWallet,
 * which set the button-disable flags.
 */
using VelteVik.Model;
using VelteVik.Servies;
using Microsoft.AspNetCore.Components;
using Microsoft.IdentityModel.Tokens;
using Microsoft.JSInterop;
using Newtonsoft.Json;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;

namespace VelteVik.Components.Layout
{
    public partial class MainLayout : IDisposable
    {
        /// <summary>
        /// First step of a swap: asks AppService for a quote, then fills in the display amounts and
        /// the fee estimate. The swap button is re-enabled only when the balance can cover the
        /// estimated fee.
        /// </summary>
        private async void SwapAsset()
        {
            if(CheckValidSwap() == false)
            {
                return;
            }
            if(Setting.networksActive == null || AssetSwapBuy == null || AssetSwapSell == null)
            {
                return;
            }
            // The swap button is disabled before the request, so a failed or unaffordable quote
            // leaves it off until a later quote passes the fee check.
            LockUI();
            isButtonSwapDisabled = true;
            SwapAmountOut swapAmountOut = new SwapAmountOut();
            swapAmountOut.BuyContract = AssetSwapBuy.ContractAddress;
            swapAmountOut.SellContract = AssetSwapSell.ContractAddress;
            // The amount sent for quoting is reduced by the factor shown. For example, a
            // floatValueSwap of 10 is quoted as 9.98, while SwapAmount below keeps the full
            // 10.00000.
            swapAmountOut.Amount = floatValueSwap * 0.998;
            swapAmountOut.IdNetworks = Setting.networksActive.IdNetworks;
            swapAmountOut.Url = Setting.networksActive.Url;
            GetSwapAmountOutResponse getSwapAmountOut;
            try
            {
                getSwapAmountOut = await AppService.GetAmountOutBSCToken(swapAmountOut);
            }
            catch (Exception)
            {
                UnLockUI();
                await JSRuntime.InvokeVoidAsync("ShowMsg", "Request failed. Please try again.");
                return;
            }
            if(getSwapAmountOut.IsSuccess == true)
            {
                if(getSwapAmountOut.AmountOut > 0)
                {
                    SwapBuyAmount = getSwapAmountOut.AmountOut.ToString("N5");
                    SwapAmount = floatValueSwap.ToString("N5");
                    // The fee in coin units is the fixed dollar figure divided by the coin price.
                    // For example, a CoinPrice of 300 gives 0.09 / 300 = 0.0003, shown as "$0.09 ~
                    // 0.00030" followed directly by the symbol, with no space.
                    double gaslimit = 0.09 / getSwapAmountOut.CoinPrice;
                    GasTransfer = "$0.09 ~ " + gaslimit.ToString("N5") + Setting.networksActive.Symbol;
                    double feebalance = 0.00;
                    if (Setting.assetsActive != null && Setting.networksActive != null)
                    {
                        // The fee balance is the first active asset whose Network equals the
                        // active network's IdNetworks, whatever its symbol. If there is none, the
                        // balance stays 0, so any positive fee fails the check.
                        var feeAsset = Setting.assetsActive.Where(x => x.Network == Setting.networksActive.IdNetworks).FirstOrDefault();
                        if (feeAsset != null)
                        {
                            feebalance = feeAsset.Amount;
                        }
                    }
                    if (feebalance < gaslimit)
                    {
                        feesRequired = "You do not have enough BNB in \u200B\u200Byour account to pay transaction fees on the BNB Smart Chain network";
                    }
                    else
                    {
                        isButtonSwapDisabled = false;
                    }
                    // Clearing isSwapTokenInput moves the UI out of the input state.
                    // CancelSwapAsset sets it back.
                    isSwapTokenInput = false;
                    this.StateHasChanged();
                    UnLockUI();
                }
                else
                {
                    await JSRuntime.InvokeVoidAsync("ShowMsg", "Downloading quote failed. Please try again");
                }
            }
            else
            {
                await JSRuntime.InvokeVoidAsync("ShowMsg", "Tokens are not supported");
            }
            UnLockUI();
        }
        /// <summary>
        /// Resets the swap to its starting state: input mode on, no buy or sell asset, and an empty
        /// SwapAmount. ConfirmSwapAsset calls it after every completed request, whether the swap
        /// succeeded or failed.
        /// </summary>
        private void CancelSwapAsset()
        {
            isSwapTokenInput = true;
            AssetSwapBuy = null;
            AssetSwapSell = null;
            SwapAmount = "";
        }
        /// <summary>
        /// Second step of a swap. It runs only after SwapAsset has filled SwapAmount, because an
        /// empty or null SwapAmount returns at once. It sends the formatted SwapAmount string, the
        /// account address and private key, and a short-lived signed token to AppService.SwapAsset.
        /// </summary>
        private async void ConfirmSwapAsset()
        {
            if(AssetSwapSell == null || AssetSwapBuy == null || Setting.networksActive == null || Setting.accountActive == null || Setting.UserBasicDetail == null || SwapAmount == null || SwapAmount == "")
            {
                return;
            }
            LockUI();
            SwapAsset swapAsset = new SwapAsset();
            swapAsset.SellContract = AssetSwapSell.ContractAddress;
            swapAsset.BuyContract = AssetSwapBuy.ContractAddress;
            swapAsset.IdNetworks = Setting.networksActive.IdNetworks;
            swapAsset.Account = Setting.accountActive.Address;
            swapAsset.MemberId = Setting.UserBasicDetail.UserID;
            swapAsset.Amount = SwapAmount;
            swapAsset.PrivateKey = Setting.accountActive.PrivateKey;
            swapAsset.Url = Setting.networksActive.Url;
            string Userr = Setting.UserBasicDetail.Address;
            int expminute = 2;
            // The token's audience is the user's address and it expires two minutes after
            // creation, so it has to be made right before the request.
            string token = GenerateJwtToken(Userr, expminute);
            swapAsset.Token = token;
            SendAssetResponse swapRespone;
            try
            {
                swapRespone = await AppService.SwapAsset(swapAsset);
            }
            catch (Exception)
            {
                UnLockUI();
                await JSRuntime.InvokeVoidAsync("ShowMsg", "Request failed. Please try again.");
                return;
            }
            if (swapRespone.IsSuccess)
            {
                // On success the balances are reloaded and the "exchangeActionSheet" modal is
                // closed before the message is shown.
                LoadCurrency();
                await JSRuntime.InvokeVoidAsync("CloseModel", "exchangeActionSheet");
                await JSRuntime.InvokeVoidAsync("ShowMsg", "Swap token successfully");
            }
            else
            {
                await JSRuntime.InvokeVoidAsync("ShowMsg", swapRespone.ErrorMessage);
            }
            CancelSwapAsset();
            UnLockUI();
        }
        /// <summary>
        /// Fills the swap amount with the whole balance of the sell asset. If no sell asset is
        /// chosen yet, it uses the first active asset. With no active assets, nothing changes.
        /// </summary>
        private void SwapTokenSetMaxAmount()
        {
            if (AssetSwapSell == null)
            {
                if (Setting.assetsActive != null)
                {
                    AssetSwapSell = Setting.assetsActive.FirstOrDefault();
                }
            }
            if (AssetSwapSell != null)
            {
                // The amount uses double.ToString() with the current culture's default format, not
                // the "N5" format used for quotes.
                SwapAmount = AssetSwapSell.Amount.ToString();
            }
        }
        /// <summary>
        /// Goes to the login route without a forced reload and without replacing the history entry.
        /// </summary>
        private void LogoutWallet()
        {
            NavManager.NavigateTo("/login", false, false);
            this.StateHasChanged();
        }
        /// <summary>
        /// Builds the starting asset list: three tokens on network "56", each with 18 decimals, a
        /// local logo path and a zero balance, in the order shown.
        /// </summary>
        private List<VelteVik.Model.Asset> CreateDefaultAsset()
        {
            List<VelteVik.Model.Asset> assets = new List<VelteVik.Model.Asset>();
            VelteVik.Model.Asset Assetbase = new VelteVik.Model.Asset()
            {
                Symbol = "BNB",
                Name = "Binance",
                Network = "56",
                ContractAddress = "0xbb4CdB9CBd36B01bD1cBaEBF2De08d9173bc095c",
                Decimals = 18,
                Logo = "/images/coin/bnb.png",
                Amount = 0
            };
            assets.Add(Assetbase);
            Assetbase = new VelteVik.Model.Asset()
            {
                Symbol = "USDT",
                Name = "Tether USD",
                Network = "56",
                ContractAddress = "0x55d398326f99059fF775485246999027B3197955",
                Decimals = 18,
                Logo = "/images/coin/usdt.png",
                Amount = 0
            };
            assets.Add(Assetbase);
            Assetbase = new VelteVik.Model.Asset()
            {
                Symbol = "ARC",
                Name = "ARC Market",
                Network = "56",
                ContractAddress = "0xB410274055B91162c8623537DD4343046ECA9a85",
                Decimals = 18,
                Logo = "/images/coin/arc.png",
                Amount = 0
            };
            assets.Add(Assetbase);
            return assets;
        }
        /// <summary>
        /// Returns the MD5 hash of the string as 32 lowercase hex characters, two per hash byte.
        /// The input is encoded with Encoding.Default, which is UTF-8 on .NET Core.
        /// </summary>
        private string Md5Encode(string strEnc)
        {
            MD5 md5 = MD5.Create();
            byte[] inputBytes = System.Text.Encoding.Default.GetBytes(strEnc);
            byte[] hash = md5.ComputeHash(inputBytes);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("x2"));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Builds a compact HMAC-SHA256 JWT signed with the UTF-8 bytes of the static secretKey,
        /// using the static issuer. The caller's value is the audience, and the token carries fixed
        /// Name and Role claims. The expiry is the local time now plus expirationMinutes.
        /// </summary>
        private static string GenerateJwtToken(string audience, int expirationMinutes)
        {
            var key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(secretKey));
            var credentials = new SigningCredentials(key, SecurityAlgorithms.HmacSha256);

            var claims = new List<Claim>
            {
                new Claim(ClaimTypes.Name, "VelteVikApp"),
                new Claim(ClaimTypes.Role, "Admin")
            };

            var token = new JwtSecurityToken(
                issuer: issuer,
                audience: audience,
                claims: claims,
                expires: DateTime.Now.AddMinutes(expirationMinutes),
                signingCredentials: credentials);

            return new JwtSecurityTokenHandler().WriteToken(token);
        }
        /// <summary>
        /// Calls the page's JavaScript overlay function without awaiting it, so the caller
        /// continues before the overlay is shown. UnLockUI below works the same way.
        /// </summary>
        private void LockUI()
        {
            JSRuntime.InvokeVoidAsync("LockUI");
        }
        private void UnLockUI()
        {
            JSRuntime.InvokeVoidAsync("UnLockUI");
        }
        /// <summary>
        /// Moves a network from fullNetworks to userNetworks and makes it active. It then stores
        /// all three values as JSON in SecureStorage and reloads the currency data. If either list
        /// is null, nothing happens.
        /// </summary>
        private void ImportNetworks (VelteVik.Model.Networks network)
        {
            if (Setting.userNetworks != null && Setting.fullNetworks != null)
            {
                Setting.userNetworks.Add(network);
                // Remove matches by Equals. If the object passed in is not the instance held in
                // fullNetworks (or equal to it), it stays in that list.
                Setting.fullNetworks.Remove(network);
                Setting.networksActive = network;
                string networks = JsonConvert.SerializeObject(Setting.userNetworks);
                SecureStorage.SetAsync("userNetworks", networks);
                string fullNetworks = JsonConvert.SerializeObject(Setting.fullNetworks);
                SecureStorage.SetAsync("fullNetworks", fullNetworks);
                string networksActive = JsonConvert.SerializeObject(Setting.networksActive);
                SecureStorage.SetAsync("networksActive", networksActive);
                this.StateHasChanged();
                LoadCurrency();
            }
        }
        /// <summary>
        /// Handler for EventService's UpdateMainLayoutRequested event. It re-renders the layout.
        /// </summary>
        private void UpdateMainLayoutRequested()
        {
            this.StateHasChanged();
        }
        public void Dispose()
        {
            // Detaches the handler so EventService no longer calls into this layout once it is
            // disposed.
            EventService.UpdateMainLayoutRequested -= UpdateMainLayoutRequested;
        }
        /// <summary>
        /// Decreases a product's quantity by one, but never below 1. The cart is cloned with a JSON
        /// round-trip, edited, and then swapped into Setting.userCart. The new Totals is the sum of
        /// PriceUsd × amount over all lines, and FreePoint is 2% of that. For example, lines of 10
        /// × 2 and 5 × 1 give Totals 25 and FreePoint 0.5.
        /// </summary>
        private void MinusNumberProduct(VelteVik.Model.ProductCart item)
        {
            string value = JsonConvert.SerializeObject(Setting.userCart);
            // The JSON round-trip gives a separate copy, so the loop's changes do not touch the
            // objects still held by Setting.userCart. A null cart serializes to "null", which
            // gives a null newCart and skips the update.
            UserCart newCart = JsonConvert.DeserializeObject<UserCart>(value);
            if (newCart != null && newCart.products != null)
            {
                List<VelteVik.Model.ProductCart> productCarts = newCart.products;
                List<VelteVik.Model.ProductCart> productUserCarts = new List<VelteVik.Model.ProductCart>();
                int numberProduct = productCarts.Count;
                double totals = 0;
                for (int i = 0; i < numberProduct; i++)
                {
                    VelteVik.Model.ProductCart product = productCarts[i];
                    if(product.ProductId == item.ProductId)
                    {
                        if(product.amount > 1)
                        {
                            product.amount--;
                        }
                    }
                    totals += product.PriceUsd * product.amount;
                    productUserCarts.Add(product);
                }
                newCart.products = productUserCarts;
                newCart.Totals = totals;
                newCart.FreePoint = totals * 0.02;
                Setting.userCart = newCart;
                value = JsonConvert.SerializeObject(Setting.userCart);
                SecureStorage.SetAsync("userCart", value);
                this.StateHasChanged();
            }
        }
        /// <summary>
        /// Increases a product's quantity by one, but only for lines whose amount is already above
        /// 0. It then recomputes Totals and FreePoint (2%) and persists the cart the same way as
        /// MinusNumberProduct.
        /// </summary>
        private void PlusNumberProduct(VelteVik.Model.ProductCart item)
        {
            string value = JsonConvert.SerializeObject(Setting.userCart);
            UserCart newCart = JsonConvert.DeserializeObject<UserCart>(value);
            if (newCart != null && newCart.products != null)
            {
                List<VelteVik.Model.ProductCart> productCarts = newCart.products;
                List<VelteVik.Model.ProductCart> productUserCarts = new List<VelteVik.Model.ProductCart>();
                int numberProduct = productCarts.Count;
                double totals = 0;
                for (int i = 0; i < numberProduct; i++)
                {
                    VelteVik.Model.ProductCart product = productCarts[i];
                    if (product.ProductId == item.ProductId)
                    {
                        if (product.amount > 0)
                        {
                            product.amount++;
                        }
                    }
                    totals += product.PriceUsd * product.amount;
                    productUserCarts.Add(product);
                }
                newCart.products = productUserCarts;
                newCart.Totals = totals;
                newCart.FreePoint = totals * 0.02;
                Setting.userCart = newCart;
                value = JsonConvert.SerializeObject(Setting.userCart);
                SecureStorage.SetAsync("userCart", value);
                this.StateHasChanged();
            }
        }
        /// <summary>
        /// Removes every line whose ProductId matches the item. Numbers drops by one for each
        /// removed line, and the totals count only the remaining lines. When no lines remain, the
        /// "CartDetail" modal is closed without awaiting.
        /// </summary>
        private void DeleteProduct(VelteVik.Model.ProductCart item)
        {
            string value = JsonConvert.SerializeObject(Setting.userCart);
            UserCart newCart = JsonConvert.DeserializeObject<UserCart>(value);
            if (newCart != null && newCart.products != null)
            {
                List<VelteVik.Model.ProductCart> productCarts = newCart.products;
                List<VelteVik.Model.ProductCart> productUserCarts = new List<VelteVik.Model.ProductCart>();
                int numberProduct = productCarts.Count;
                double totals = 0;
                for (int i = 0; i < numberProduct; i++)
                {
                    VelteVik.Model.ProductCart product = productCarts[i];
                    if (product.ProductId == item.ProductId)
                    {
                        newCart.Numbers--;
                    }
                    else
                    {
                        totals += product.PriceUsd * product.amount;
                        productUserCarts.Add(product);
                    }                   
                }
                newCart.products = productUserCarts;
                newCart.Totals = totals;
                newCart.FreePoint = totals * 0.02;
                Setting.userCart = newCart;
                value = JsonConvert.SerializeObject(Setting.userCart);
                SecureStorage.SetAsync("userCart", value);
                if (newCart.products.Count == 0)
                {
                    _ = JSRuntime.InvokeVoidAsync("CloseModel", "CartDetail");
                }
                this.StateHasChanged();
            }
        }
        /// <summary>
        /// Prepares the payment view. It fetches the network coin's price, estimates a fixed $0.05
        /// fee in coin units, and enables the pay button only if the fee balance covers that
        /// estimate and the payaccepted-token balance covers the cart total. It runs only for a
        /// non-empty cart on an active network.
        /// </summary>
        private async void PaymentPage()
        {
            if (Setting.userCart != null && Setting.userCart.Numbers > 0 && Setting.networksActive != null)
            {
                LockUI();
                TokenPriceResponse tokenPriceResponse;
                try
                {
                    tokenPriceResponse = await AppService.GetTokenPrice(Setting.networksActive.Symbol);
                }
                catch (Exception)
                {
                    UnLockUI();
                    await JSRuntime.InvokeVoidAsync("ShowMsg", "Request failed. Please try again.");
                    return;
                }
                if(tokenPriceResponse.IsSuccess)
                {
                    // For example, a TokenPrice of 250 gives 0.05 / 250 = 0.0002 coin units for
                    // the fee.
                    double gaslimit = 0.05 / tokenPriceResponse.TokenPrice;
                    isButtonPayDisabled = true;
                    GasTransfer = "$0.05 ~ " + gaslimit.ToString("N5") + Setting.networksActive.Symbol;
                    double feebalance = 0.00;
                    double paybalance = 0.00;
                    if (Setting.assetsActive != null && Setting.networksActive != null)
                    {
                        Asset? feeAsset = Setting.assetsActive.Where(x => x.Network == Setting.networksActive.IdNetworks).FirstOrDefault();
                        if (feeAsset != null)
                        {
                            feebalance = feeAsset.Amount;
                        }
                        Asset? payAsset = Setting.assetsActive.Where(x => x.Network == Setting.networksActive.IdNetworks && x.Symbol == payaccepted).FirstOrDefault();
                        if (payAsset != null)
                        {
                            paybalance = payAsset.Amount;
                        }
                    }
                    // The fee check comes first. When it fails, the payment-balance message is not
                    // updated on that run.
                    if (feebalance < gaslimit)
                    {
                        feesRequired = "You do not have enough BNB in \u200B\u200Byour account to pay transaction fees on the BNB Smart Chain network";
                    }
                    else if (paybalance < Setting.userCart.Totals)
                    {
                        paymentRequired = "Account balance is insufficient";
                    }
                    else
                    {
                        isButtonPayDisabled = false;
                    }
                    // Both messages are cleared only when both checks pass. Otherwise the message
                    // of the failing check is left for the view.
                    if(isButtonPayDisabled == false)
                    {
                        feesRequired = "";
                        paymentRequired = "";
                    }
                    this.StateHasChanged();
                }
                UnLockUI();
            }
        }
        /// <summary>
        /// Places the order. It needs a non-empty cart, an active network and account, user
        /// details, and an active asset on that network whose symbol equals payaccepted. With no
        /// matching asset, it does nothing.
        /// </summary>
        private async void BuyNow()
        {
            if (Setting.userCart != null && Setting.userCart.Numbers > 0 && Setting.networksActive != null && Setting.assetsActive != null && Setting.UserBasicDetail != null && Setting.accountActive != null)
            {
                Asset? payAsset = Setting.assetsActive.Where(x => x.Network == Setting.networksActive.IdNetworks && x.Symbol == payaccepted).FirstOrDefault();
                if (payAsset != null)
                {
                    var Product = new BuyProduct();
                    Product.MemberId = Setting.UserBasicDetail.UserID;
                    Product.UserAccountId = Setting.accountActive.AccountId;
                    Product.FiatAmount = Setting.userCart.Totals;
                    string myproduct = "";
                    if (Setting.userCart.products != null)
                    {
                        foreach(VelteVik.Model.ProductCart product in Setting.userCart.products)
                        {
                            // Each line becomes "ProductId#amount", separated by spaces. After the
                            // trim below, products 12 (×3) and 7 (×1) give "12#3 7#1".
                            myproduct = myproduct + " " + product.ProductId.ToString() + "#" +product.amount.ToString(); 
                        }
                    }
                    myproduct = myproduct.Trim();
                    Product.MyProduct = myproduct;
                    Product.From = Setting.accountActive.Address;
                    Product.IdNetworks = Setting.networksActive.IdNetworks;
                    Product.Url = Setting.networksActive.Url;
                    Product.Contract = payAsset.ContractAddress;
                    Product.Symbol = payAsset.Symbol;
                    int expminute = 2;
                    // The token comes from EventService with the user's address as audience, a
                    // two-minute expiry, and this class's issuer and secretKey.
                    string Token = EventService.GenerateJwtToken(Setting.UserBasicDetail.Address, expminute, issuer, secretKey);
                    Product.Token = Token;
                    LockUI();
                    int result;
                    try
                    {
                        result = await AppService.BuyProduct(Product);
                    }
                    catch (Exception)
                    {
                        UnLockUI();
                        await JSRuntime.InvokeVoidAsync("ShowMsg", "Request failed. Please try again.");
                        return;
                    }
                    // A positive result is used as the order id. On success the cart is replaced
                    // with an empty one, persisted, and the app navigates to "buydetail/{result}".
                    if (result > 0)
                    {
                        await JSRuntime.InvokeVoidAsync("ShowMsg", "Buy successfully");
                        Setting.userCart = new UserCart();
                        Setting.userCart.products = new List<VelteVik.Model.ProductCart>();
                        Setting.userCart.Numbers = 0;
                        string value = JsonConvert.SerializeObject(Setting.userCart);
                        await SecureStorage.SetAsync("userCart", value);
                        NavManager.NavigateTo("buydetail/" + result.ToString(), false, false);
                    }
                    else
                    {
                        await JSRuntime.InvokeVoidAsync("ShowMsg", "An error occurred. Please try again");
                    }
                    UnLockUI();
                }
            }
        }
        /// <summary>
        /// Opens webUrl through the page's "openWebPage" JavaScript function without awaiting it.
        /// </summary>
        private void Navigate()
        {
            JSRuntime.InvokeVoidAsync("openWebPage", webUrl);
        }
        /// <summary>
        /// Loads one page of notifications, using pageIndex and pageSize, for the current member.
        /// The stored notification data is replaced by that page and Numbers is set to its count,
        /// or 0 when the page's list is null. The result is then persisted under
        /// "userNotifications".
        /// </summary>
        private async void GetUserNotification()
        {
            if (Setting.UserBasicDetail != null)
            {
                GetUserNotification getUserNotification = new GetUserNotification();
                getUserNotification.PageIndex = pageIndex;
                getUserNotification.PageSize = pageSize;
                getUserNotification.MemberId = Setting.UserBasicDetail.UserID;
                GetUserNotificationPageResponse getUserResponse;
                try
                {
                    getUserResponse = await AppService.GetUserNotification(getUserNotification);
                }
                catch (Exception)
                {
                    await JSRuntime.InvokeVoidAsync("ShowMsg", "Downloading data failed. Please try again");
                    return;
                }
                if (getUserResponse.IsSuccess && getUserResponse.data != null)
                {
                    if (Setting.userNotifications == null)
                    {
                        Setting.userNotifications = new UserNotifications();
                        Setting.userNotifications.data = new List<UserNotification>();
                        Setting.userNotifications.Numbers = 0;
                    }
                    Setting.userNotifications.data = getUserResponse.data.data;
                    Setting.userNotifications.Numbers = getUserResponse.data.data?.Count ?? 0;
                    string userNotifications = JsonConvert.SerializeObject(Setting.userNotifications);
                    await SecureStorage.SetAsync("userNotifications", userNotifications);
                    this.StateHasChanged();
                }
            }
        }
        /// <summary>
        /// Runs every create-wallet rule and sets isDisableCreate to the opposite of the result.
        /// The rules: the password is exactly 6 characters and equals the confirmation; the sponsor
        /// is null, empty or exactly 6 characters; and the terms are accepted. Every rule is
        /// checked even after one fails.
        /// </summary>
        private bool CheckValidCreateWallet()
        {
            bool boo = true;
            if (Password == "")
            {
                boo = false;
            }
            if (PasswordConfirm == "")
            {
                boo = false;
            }
            if (Password != PasswordConfirm)
            {
                boo = false;
            }
            if (Password != null)
            {
                if (Password.Length != 6)
                {
                    boo = false;
                }
            }
            if (Sponsor != null)
            {
                if (Sponsor != "")
                {
                    if (Sponsor.Length != 6)
                    {
                        boo = false;
                    }
                }
            }
            if (isAcceptRule == false)
            {
                boo = false;
            }
            isDisableCreate = !boo;
            return boo;
        }
        /// <summary>
        /// Keeps the create button disabled while the password changes. The full check can
        /// re-enable it only once the password is exactly 6 characters. The confirmation message is
        /// cleared when the two match and set when they differ and the confirmation is not empty.
        /// </summary>
        private void oninputPassword(ChangeEventArgs e)
        {
            isDisableCreate = true;
            if (e.Value != null)
            {
                Password = e.Value.ToString();
                if (Password == "")
                {
                    passwordValidate = "Password is required.";
                }
                else if (Password != null)
                {
                    if (Password.Length != 6)
                    {
                        passwordValidate = "Password is invalid. (6 digits)";
                    }
                    else
                    {
                        passwordValidate = "";
                        if (Password == PasswordConfirm)
                        {
                            passwordConfirmValidate = "";
                        }
                        if (Password != PasswordConfirm && PasswordConfirm != "")
                        {
                            passwordConfirmValidate = "Password Confirm is invalid.";
                        }
                        CheckValidCreateWallet();
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors oninputPassword for the confirmation field. A mismatch is reported only when the
        /// password is already 6 characters long.
        /// </summary>
        private void oninputPasswordConfirm(ChangeEventArgs e)
        {
            isDisableCreate = true;
            if (e.Value != null)
            {
                PasswordConfirm = e.Value.ToString();
                if (PasswordConfirm == "")
                {
                    passwordConfirmValidate = "Password is required.";
                }
                else if (PasswordConfirm != null)
                {
                    if (PasswordConfirm.Length != 6)
                    {
                        passwordConfirmValidate = "Password Confirm is invalid.";
                    }
                    else
                    {
                        passwordConfirmValidate = "";
                        if (Password != null)
                        {
                            if (Password != PasswordConfirm && Password.Length == 6)
                            {
                                passwordConfirmValidate = "Password Confirm is invalid.";
                            }
                        }
                        CheckValidCreateWallet();
                    }
                }
            }
        }
        /// <summary>
        /// An empty or 6-character sponsor clears the message and re-runs the full check. Any other
        /// length shows an error and leaves the create button disabled.
        /// </summary>
        private void oninputSponsor(ChangeEventArgs e)
        {
            isDisableCreate = true;
            if (e.Value != null)
            {
                Sponsor = e.Value.ToString();
                if (Sponsor != null)
                {
                    if (Sponsor.Length == 0)
                    {
                        sponsorValidate = "";
                        CheckValidCreateWallet();
                    }
                    else if (Sponsor.Length == 6)
                    {
                        sponsorValidate = "";
                        CheckValidCreateWallet();
                    }
                    else
                    {
                        sponsorValidate = "Sponsor is invalid";
                    }
                }
            }
        }
        /// <summary>
        /// Creates a wallet. It first needs storage permission, then a passing form check and a
        /// non-null password. Country, machine id and phrase are sent empty.
        /// </summary>
        private async void CreateWallet()
        {
            if(await EventService.RequestStoragePermission() == false)
            {
                return;
            }
            if(CheckValidCreateWallet() == false)
            {
                return;
            }
            if(Password == null)
            {
                return;
            }
            LockUI();
            CreateWalletModel createWalletModel = new CreateWalletModel();
            createWalletModel.Password = Password;
            if (Sponsor != null)
            {
                createWalletModel.Sponsor = Sponsor;
            }
            createWalletModel.CountryId = "";
            createWalletModel.MachineId = "";
            createWalletModel.SecretPhrase = "";
            CreateWalletResponse createWalletResponse;
            try
            {
                createWalletResponse = await AppService.CreateUserWallet(createWalletModel);
            }
            catch (Exception)
            {
                UnLockUI();
                await JSRuntime.InvokeVoidAsync("ShowMsg", "Request failed. Please try again.");
                return;
            }
            if (createWalletResponse.IsSuccess == true)
            {
                Member? userReg = createWalletResponse.UserLogin;
                if (userReg != null)
                {
                    // A positive MemberId means the wallet was created, and CreateDefaultUserData
                    // stores the returned address, account, password and seed phrases. A MemberId
                    // of -1 is reported as an invalid sponsor. Any other value only unlocks the
                    // UI.
                    if (userReg.MemberId > 0)
                    {
                        CreateDefaultUserData(userReg.Address, userReg.MemberId, userReg.UserAccountId, Password, userReg.SeedPhrases, "", false);
                    }
                    else if (userReg.MemberId == -1)
                    {
                        sponsorValidate = "Sponsor is invalid";
                        UnLockUI();
                        this.StateHasChanged();
                    }
                }
            }
            UnLockUI();
            this.StateHasChanged();
        }
        /// <summary>
        /// Marks the terms as accepted, re-runs the create-wallet check and re-renders.
        /// </summary>
        private void UserAccept()
        {
            isAcceptRule = true;
            CheckValidCreateWallet();
            this.StateHasChanged();
        }
        /// <summary>
        /// Needs camera permission, then starts the JavaScript QR scanner in the
        /// "scanner-container" element with the "2" argument.
        /// </summary>
        public async void ScanQRUser()
        {
            if(await EventService.RequestCameraPermission() == false)
            {
                return; 
            }
            await JSRuntime.InvokeVoidAsync("startQrScanner", "scanner-container", "2");
        }
        /// <summary>
        /// JSInvokable lets page JavaScript call this static method by name. It stores the scanned
        /// text in the static Sponsor field without re-rendering or re-running validation.
        /// </summary>
        [JSInvokable]
        public static void UpdateScanQRUser(string sponsor)
        {
            Sponsor = sponsor;
        }
        /// <summary>
        /// Same rule set as CheckValidCreateWallet for the import form, plus a seed phrase that
        /// splits into exactly 12 pieces. The result sets isDisabledImport.
        /// </summary>
        private bool CheckValidImportWallet()
        {
            bool boo = true;
            if (ImportPassword == "")
            {
                boo = false;
            }
            if (ImportPasswordConfirm == "")
            {
                boo = false;
            }
            if (ImportPassword != null)
            {
                if (ImportPassword.Length != 6)
                {
                    boo = false;
                }
            }
            if (ImportPasswordConfirm != null)
            {
                if (ImportPasswordConfirm.Length != 6)
                {
                    boo = false;
                }
            }
            if (ImportPassword != ImportPasswordConfirm)
            {
                boo = false;
            }
            if (ImportSponsor != null)
            {
                if (ImportSponsor != "")
                {
                    if (ImportSponsor.Length != 6)
                    {
                        boo = false;
                    }
                }
            }
            if (ImportSecretPhrase == null || ImportSecretPhrase == "")
            {
                boo = false;
            }
            else if(ImportSecretPhrase != null)
            {
                // The phrase is trimmed and split on single spaces, so two spaces between words
                // add an empty piece to the count. For example, "a  b" splits into three pieces.
                string[] phrase = ImportSecretPhrase.Trim().Split(" ");
                if (phrase.Length != 12)
                {
                    boo = false;
                }
            }
            if (ImportisAcceptRule == false)
            {
                boo = false;
            }
            isDisabledImport = !boo;
            return boo;
        }
        /// <summary>
        /// Import version of oninputPassword. A null string value becomes "", so the later checks
        /// run on a non-null string.
        /// </summary>
        private void ImportoninputPassword(ChangeEventArgs e)
        {
            isDisabledImport = true;
            if (e.Value != null)
            {
                ImportPassword = e.Value.ToString() ?? "";
                if (ImportPassword == "")
                {
                    importPasswordValidate = "Password is required.";
                }
                else if (ImportPassword != null)
                {
                    if (ImportPassword.Length != 6)
                    {
                        importPasswordValidate = "Password is invalid. (6 digits)";
                    }
                    else
                    {
                        importPasswordValidate = "";
                        if (ImportPassword == ImportPasswordConfirm)
                        {
                            importPasswordConfirmValidate = "";
                        }
                        if (ImportPassword != ImportPasswordConfirm && ImportPasswordConfirm != "")
                        {
                            importPasswordConfirmValidate = "Password Confirm is invalid.";
                        }
                        CheckValidImportWallet();
                    }
                }
            }
        }
        /// <summary>
        /// Import version of oninputPasswordConfirm. A mismatch is reported only once the import
        /// password is 6 characters long.
        /// </summary>
        private void ImportoninputPasswordConfirm(ChangeEventArgs e)
        {
            isDisabledImport = true;
            if (e.Value != null)
            {
                ImportPasswordConfirm = e.Value.ToString();
                if (ImportPasswordConfirm == "")
                {
                    importPasswordConfirmValidate = "Password is required.";
                }
                else if (ImportPasswordConfirm != null)
                {
                    if (ImportPasswordConfirm.Length != 6)
                    {
                        importPasswordConfirmValidate = "Password Confirm is invalid.";
                    }
                    else
                    {
                        importPasswordConfirmValidate = "";
                        if (ImportPassword != null)
                        {
                            if (ImportPassword != ImportPasswordConfirm && ImportPassword.Length == 6)
                            {
                                importPasswordConfirmValidate = "Password Confirm is invalid.";
                            }
                        }
                        CheckValidImportWallet();
                    }
                }
            }
        }
        /// <summary>
        /// An empty or 6-character import sponsor clears the message and re-runs the import check.
        /// Any other length sets the error and leaves the button disabled.
        /// </summary>
        private void ImportoninputSponsor(ChangeEventArgs e)
        {
            isDisabledImport = true;
            if (e.Value != null)
            {
                ImportSponsor = e.Value.ToString() ?? "";
                if (ImportSponsor.Length == 0)
                {
                    importSponsorValidate = "";
                    CheckValidImportWallet();
                }
                else if (ImportSponsor.Length == 6)
                {
                    importSponsorValidate = "";
                    CheckValidImportWallet();
                }
                else
                {
                    importSponsorValidate = "Sponsor is invalid";
                }
            }
        }
        /// <summary>
        /// Splits the trimmed phrase the same way as CheckValidImportWallet. Only a 12-piece result
        /// clears the message and re-runs the full import check.
        /// </summary>
        private void ImportoninputSeephrase(ChangeEventArgs e)
        {
            isDisabledImport = true;
            if (e.Value != null)
            {
                ImportSecretPhrase = e.Value.ToString() ?? "";
                if (ImportSecretPhrase == "")
                {
                    importSecretPhraseValidate = "Seed phrase is required.";
                }
                string[] phrase = ImportSecretPhrase.Trim().Split(" ");
                if (phrase.Length != 12)
                {
                    importSecretPhraseValidate = "Seed phrase is invalid (12 word).";
                }
                if (phrase.Length == 12)
                {
                    importSecretPhraseValidate = "";
                    CheckValidImportWallet();
                }
            }
        }
        /// <summary>
        /// Marks the import terms as accepted, re-runs the import check and re-renders.
        /// </summary>
        private void ImportUserAccept()
        {
            ImportisAcceptRule = true;
            CheckValidImportWallet();
            this.StateHasChanged();
        }
    }
}
