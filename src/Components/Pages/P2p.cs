/*
 * Renders a two-step peer-to-peer trade page. Step one collects the direction, token, fiat payment
 * method and amount. Step two shows the quote, asks for bank details and submits the order.
 * OnInitialized refreshes token balances into Setting.assetsActive, and the select handlers write
 * the chosen values into static fields. FindAds validates the input, fetches a quote through
 * AppService.GetP2PPrice, stores it and switches isP2pFormInput to 2. ConfirmP2p then posts a
 * P2pCom built from that quote and navigates to the detail page, while CancelP2p returns to step
 * one.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using VelteVik.Servies;
using VelteVik.Model;
namespace VelteVik.Components.Pages
{
    /// <summary>
    /// Built by hand in BuildRenderTree instead of Razor markup, so the route and layout are given
    /// as attributes on the class.
    /// </summary>
    [Route("/p2p")]
    [Layout(typeof(VelteVik.Components.Layout.MainLayout))]
    public class P2p : ComponentBase
    {
        [Inject]
        private EventService EventService { get; set; } = default!;
        [Inject]
        private IAppServices AppService { get; set; } = default!;
        [Inject]
        private IJSRuntime JSRuntime { get; set; } = default!;
        [Inject]
        private NavigationManager NavManager { get; set; } = default!;


        /// <summary>
        /// Selects which step BuildRenderTree draws: 1 is the input form and 2 is the quote review;
        /// FindAds sets it to 2 and CancelP2p sets it back to 1.
        /// </summary>
        private int isP2pFormInput = 1;
        /// <summary>
        /// Raw text bound two-way to the amount input; FindAds parses it with double.TryParse only
        /// when Continues is pressed.
        /// </summary>
        private string P2pAmount = "";
        private string p2pAmountValidate = "";
        internal static string secretKey = "REPLACE_WITH_JWT_SECRET_KEY_0000";
        private static string issuer = "veltevikApp";

        private string BankName = "";
        private string bankNameValidate = "";

        private string BankNo = "";
        private string bankNoValidate = "";

        private string BankUser = "";
        private string bankUserValidate = "";
        /// <summary>
        /// Static, so this and the next three fields keep their values across instances of the
        /// page; CancelP2p resets three of them but never P2pBuyData. It starts true to match the
        /// Buy option, which the select shows first.
        /// </summary>
        private static bool IsBuyAction = true;
        /// <summary>
        /// Stays null until the token select fires a change, because the first option shows as
        /// selected without raising onchange; FindAds then falls back to the first active asset.
        /// </summary>
        private static Asset? P2pAssets;
        /// <summary>
        /// Holds the option value of the payment select, "1" to "5", and is copied unchanged into
        /// the quote request.
        /// </summary>
        private static string P2pPaymentMethod = "1";
        /// <summary>
        /// The last successful quote from FindAds, whose price, fiat symbol and bank fields feed
        /// the review step and ConfirmP2p.
        /// </summary>
        private static P2pBuyData? P2pBuyData;
        /// <summary>
        /// Fiat total computed in FindAds as quoted price times amount; the review block renders
        /// only when it is above zero.
        /// </summary>
        private double P2pPayment = 0;
        /// <summary>
        /// The quote request built by FindAds; it is kept so that ConfirmP2p can reuse its token
        /// symbol, direction and amount, and it is cleared by CancelP2p.
        /// </summary>
        private P2PPrice? p2PPrice;

        /// <summary>
        /// Sequence numbers are fixed literals so that Blazor's diff can match frames between
        /// renders; options inside loops reuse the same numbers, which is the expected pattern.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "section mt-top");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "div-center-p2p");
            // Only one branch renders at a time; step two also needs p2PPrice, so a null quote
            // renders just the two outer divs.
            if (isP2pFormInput == 1)
            {
                builder.OpenElement(4, "div");
                builder.AddAttribute(5, "class", "row mt-2");

                builder.OpenElement(6, "div");
                builder.AddAttribute(7, "class", "col-4");
                builder.OpenElement(8, "div");
                builder.AddAttribute(9, "class", "form-group basic");
                builder.OpenElement(10, "div");
                builder.AddAttribute(11, "class", "input-wrapper");
                builder.AddMarkupContent(12, "<label class=\"label\">I want</label>");
                builder.OpenElement(13, "select");
                builder.AddAttribute(14, "class", "form-control custom-select");
                // The handler is static and writes shared state; values other than "1" mean sell.
                builder.AddAttribute(15, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, UpdateP2pType));
                builder.OpenElement(16, "option");
                builder.AddAttribute(17, "value", "1");
                builder.AddContent(18, "Buy");
                builder.CloseElement();
                builder.OpenElement(19, "option");
                builder.AddAttribute(20, "value", "0");
                builder.AddContent(21, "Sell");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(22, "div");
                builder.AddAttribute(23, "class", "col-8");
                builder.OpenElement(24, "div");
                builder.AddAttribute(25, "class", "form-group basic");
                builder.OpenElement(26, "div");
                builder.AddAttribute(27, "class", "input-wrapper");
                builder.AddMarkupContent(28, "<label class=\"label\">Token</label>");
                builder.OpenElement(29, "select");
                builder.AddAttribute(30, "class", "form-control custom-select");
                builder.AddAttribute(31, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, UpdateP2pAssets));
                // Setting.assetsActive may still be null on the first render, because LoadCurrency
                // fills it asynchronously and then calls StateHasChanged.
                if (Setting.assetsActive != null)
                {
                    foreach (var item in Setting.assetsActive)
                    {
                        // Each option's value is the token symbol, which UpdateP2pAssets uses to
                        // look the asset up again.
                        builder.OpenElement(32, "option");
                        builder.AddAttribute(33, "value", item.Symbol);
                        builder.AddContent(34, $"{item.Name} - {item.Amount} {item.Symbol}");
                        builder.CloseElement();
                    }
                }
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(35, "div");
                builder.AddAttribute(36, "class", "col-12");
                builder.OpenElement(37, "div");
                builder.AddAttribute(38, "class", "form-group basic");
                builder.OpenElement(39, "div");
                builder.AddAttribute(40, "class", "input-wrapper");
                builder.AddMarkupContent(41, "<label class=\"label\" for=\"swapDdlBuyContract\">Payment Method</label>");
                builder.OpenElement(42, "select");
                builder.AddAttribute(43, "class", "form-control custom-select");
                builder.AddAttribute(44, "id", "swapDdlBuyContract");
                builder.AddAttribute(45, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, UpdateP2pPaymentMethod));
                builder.OpenElement(46, "option");
                builder.AddAttribute(47, "value", "1");
                builder.AddContent(48, "Dollar (USD)");
                builder.CloseElement();
                builder.OpenElement(49, "option");
                builder.AddAttribute(50, "value", "2");
                builder.AddContent(51, "Viet Nam Dong (VND)");
                builder.CloseElement();
                builder.OpenElement(52, "option");
                builder.AddAttribute(53, "value", "3");
                builder.AddContent(54, "人民币 (CNY)");
                builder.CloseElement();
                builder.OpenElement(55, "option");
                builder.AddAttribute(56, "value", "4");
                builder.AddContent(57, "円 えん (JPY)");
                builder.CloseElement();
                builder.OpenElement(58, "option");
                builder.AddAttribute(59, "value", "5");
                builder.AddContent(60, "한국돈 (KRW)");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                // Empty placeholder label that keeps the layout consistent with the other fields;
                // no validation text is written for the payment method.
                builder.AddMarkupContent(61, "<label class=\"validation-red\"></label>");
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(62, "div");
                builder.AddAttribute(63, "class", "col-12");
                builder.OpenElement(64, "div");
                builder.AddAttribute(65, "class", "form-group basic");
                builder.OpenElement(66, "div");
                builder.AddAttribute(67, "class", "input-wrapper");
                builder.AddMarkupContent(68, "<label class=\"label\">Amount</label>");
                builder.OpenElement(69, "div");
                builder.AddAttribute(70, "class", "input-group mb-2");
                builder.OpenElement(71, "input");
                builder.AddAttribute(72, "type", "text");
                builder.AddAttribute(73, "class", "form-control");
                builder.AddAttribute(74, "placeholder", "Enter an amount");
                // Manual equivalent of @bind: the value is formatted in, the change event writes
                // back to P2pAmount, and SetUpdatesAttributeName lets the renderer keep the DOM
                // value in sync.
                builder.AddAttribute(75, "value", BindConverter.FormatValue(P2pAmount));
                builder.AddAttribute(76, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => P2pAmount = value, P2pAmount));
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();
                builder.CloseElement();
                builder.OpenElement(77, "label");
                builder.AddAttribute(78, "class", "validation-red");
                builder.AddContent(79, p2pAmountValidate);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(80, "div");
                builder.AddAttribute(81, "class", "col-12");
                builder.OpenElement(82, "div");
                builder.AddAttribute(83, "class", "form-group basic");
                builder.OpenElement(84, "button");
                builder.AddAttribute(85, "type", "button");
                builder.AddAttribute(86, "class", "btn btn-warning btn-block");
                // FindAds is async void, so it is wrapped as an Action; the automatic re-render
                // after the event comes when the method first yields, and later changes need
                // StateHasChanged.
                builder.AddAttribute(87, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, FindAds));
                builder.AddContent(88, "Continues");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.CloseElement();
            }
            else if (isP2pFormInput == 2 && p2PPrice != null)
            {
                builder.OpenElement(89, "div");
                builder.AddAttribute(90, "class", "splash-page mt-4 mb-4");
                builder.AddMarkupContent(91, "<h2 class=\"mb-2\">Verify the Transaction</h2>");
                // Guards the summary and bank fields; the Back and Confirm buttons below render
                // even when this block is skipped.
                if (P2pAssets != null && P2pBuyData != null && P2pPayment > 0)
                {
                    // USD amounts show two decimals and any other fiat shows none; for example, a
                    // price of 25000.4 in VND displays as 25,000.
                    string numberFormat = P2pBuyData.Symbol == "USD" ? "N2" : "N0";

                    builder.OpenElement(92, "p");
                    builder.AddMarkupContent(93, " You want ");
                    if (p2PPrice.isBuy)
                    {
                        builder.AddMarkupContent(94, "<strong class=\"text-primary\"> BUY </strong>");
                    }
                    else
                    {
                        builder.AddMarkupContent(95, "<strong class=\"text-primary\"> SELL </strong>");
                    }
                    builder.OpenElement(96, "strong");
                    builder.AddAttribute(97, "class", "text-primary");
                    // The token amount is always shown with N2, whatever fiat format was chosen
                    // above.
                    builder.AddContent(98, $"{p2PPrice.Amount.ToString("N2")} {P2pAssets.Symbol}");
                    builder.CloseElement();
                    builder.AddMarkupContent(99, " <br>");
                    builder.OpenElement(100, "span");
                    // Shows the unit price from the quote, e.g. "1 X = 25,000 VND", formatted with
                    // the fiat-dependent format.
                    builder.AddContent(101, $"1 {P2pAssets.Symbol} = {P2pBuyData.Price.ToString(numberFormat)} {P2pBuyData.Symbol}");
                    builder.CloseElement();
                    builder.AddMarkupContent(102, "<br>");
                    if (p2PPrice.isBuy)
                    {
                        builder.AddMarkupContent(103, "<span>You will have to pay </span>");
                    }
                    else
                    {
                        builder.AddMarkupContent(104, "<span> You will get </span>");
                    }
                    builder.OpenElement(105, "strong");
                    builder.AddAttribute(106, "class", "text-primary");
                    // Total fiat, e.g. a price of 25000 times an amount of 2 gives 50,000 VND.
                    builder.AddContent(107, $"{P2pPayment.ToString(numberFormat)} {P2pBuyData.Symbol}");
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.OpenElement(108, "div");
                    builder.AddAttribute(109, "class", "p-2 left-form");

                    builder.OpenElement(110, "div");
                    builder.AddAttribute(111, "class", "form-group basic");
                    builder.OpenElement(112, "div");
                    builder.AddAttribute(113, "class", "input-wrapper");
                    builder.AddMarkupContent(114, "<label class=\"label\" for=\"sponsor\">Bank Name</label>");
                    builder.OpenElement(115, "input");
                    builder.AddAttribute(116, "type", "text");
                    builder.AddAttribute(117, "class", "form-control");
                    // When buying, the bank name is prefilled from the quote and locked; when
                    // selling, the user types where they want to receive money.
                    builder.AddAttribute(118, "readonly", p2PPrice.isBuy);
                    builder.AddAttribute(119, "placeholder", "Enter the name of the bank you will receive money");
                    builder.AddAttribute(120, "value", BindConverter.FormatValue(BankName));
                    builder.AddAttribute(121, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => BankName = value, BankName));
                    builder.SetUpdatesAttributeName("value");
                    builder.CloseElement();
                    builder.AddMarkupContent(122, " <i class=\"clear-input\"><ion-icon name=\"close-circle\"></ion-icon></i>");
                    builder.CloseElement();
                    builder.OpenElement(123, "label");
                    builder.AddAttribute(124, "class", "validation-red");
                    builder.AddContent(125, bankNameValidate);
                    builder.CloseElement();
                    builder.CloseElement();

                    // Account number and holder inputs appear only for sells, so their readonly
                    // attribute always evaluates to false. For buys, the values prefilled from the
                    // quote are still sent unchanged in ConfirmP2p.
                    if (!p2PPrice.isBuy)
                    {
                        builder.OpenElement(126, "div");
                        builder.AddAttribute(127, "class", "form-group basic");
                        builder.OpenElement(128, "div");
                        builder.AddAttribute(129, "class", "input-wrapper");
                        builder.AddMarkupContent(130, "<label class=\"label\" for=\"sponsor\">Bank No</label>");
                        builder.OpenElement(131, "input");
                        builder.AddAttribute(132, "type", "text");
                        builder.AddAttribute(133, "class", "form-control");
                        builder.AddAttribute(134, "readonly", p2PPrice.isBuy);
                        builder.AddAttribute(135, "placeholder", "Enter your number account of bank.");
                        builder.AddAttribute(136, "value", BindConverter.FormatValue(BankNo));
                        builder.AddAttribute(137, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => BankNo = value, BankNo));
                        builder.SetUpdatesAttributeName("value");
                        builder.CloseElement();
                        builder.AddMarkupContent(138, " <i class=\"clear-input\"><ion-icon name=\"close-circle\"></ion-icon></i>");
                        builder.CloseElement();
                        builder.OpenElement(139, "label");
                        builder.AddAttribute(140, "class", "validation-red");
                        builder.AddContent(141, bankNoValidate);
                        builder.CloseElement();
                        builder.CloseElement();

                        builder.OpenElement(142, "div");
                        builder.AddAttribute(143, "class", "form-group basic");
                        builder.OpenElement(144, "div");
                        builder.AddAttribute(145, "class", "input-wrapper");
                        builder.AddMarkupContent(146, "<label class=\"label\" for=\"sponsor\">Bank holder </label>");
                        builder.OpenElement(147, "input");
                        builder.AddAttribute(148, "type", "text");
                        builder.AddAttribute(149, "readonly", p2PPrice.isBuy);
                        builder.AddAttribute(150, "class", "form-control");
                        builder.AddAttribute(151, "placeholder", "Enter your name.");
                        builder.AddAttribute(152, "value", BindConverter.FormatValue(BankUser));
                        builder.AddAttribute(153, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => BankUser = value, BankUser));
                        builder.SetUpdatesAttributeName("value");
                        builder.CloseElement();
                        builder.AddMarkupContent(154, " <i class=\"clear-input\"><ion-icon name=\"close-circle\"></ion-icon></i>");
                        builder.CloseElement();
                        builder.OpenElement(155, "label");
                        builder.AddAttribute(156, "class", "validation-red");
                        builder.AddContent(157, bankUserValidate);
                        builder.CloseElement();
                        builder.CloseElement();
                    }

                    builder.CloseElement();
                }

                // Back returns to step one without clearing the amount or bank fields; Confirm
                // submits the reviewed quote.
                builder.OpenElement(158, "div");
                builder.AddAttribute(159, "class", "row");
                builder.OpenElement(160, "div");
                builder.AddAttribute(161, "class", "col-12");
                builder.OpenElement(162, "div");
                builder.AddAttribute(163, "class", "form-group basic");
                builder.OpenElement(164, "button");
                builder.AddAttribute(165, "type", "button");
                builder.AddAttribute(166, "class", "btn btn-secondary bt1");
                builder.AddAttribute(167, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CancelP2p));
                builder.AddContent(168, "Back");
                builder.CloseElement();
                builder.AddMarkupContent(169, " ");
                builder.OpenElement(170, "button");
                builder.AddAttribute(171, "type", "button");
                builder.AddAttribute(172, "class", "btn btn-warning w100-bt1");
                builder.AddAttribute(173, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ConfirmP2p));
                builder.AddContent(174, "Confirm");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// LoadCurrency is async void and is not awaited, so the first render happens before
        /// balances arrive.
        /// </summary>
        protected override void OnInitialized()
        {
            LoadCurrency();
        }
        /// <summary>
        /// Refreshes balances for the active account's assets on the active network and publishes
        /// them in Setting.assetsActive for the token select. It does nothing unless an account, a
        /// user with a positive ID and a network are all set. If the call throws, a message is
        /// shown and the old list is kept; an unsuccessful response or a null asset list is ignored
        /// silently.
        /// </summary>
        public async void LoadCurrency()
        {
            if (Setting.accountActive != null && Setting.UserBasicDetail != null && Setting.UserBasicDetail.UserID > 0 && Setting.networksActive != null)
            {
                var walletAddress = Setting.accountActive.Address;
                var networkActive = Setting.networksActive;
                // Only assets whose Network matches the active network's IdNetworks are sent for
                // pricing.
                List<Asset> asset = Setting.accountActive.Asset.Where(x => x.Network == networkActive.IdNetworks).ToList();
                AmountCurrencyModel model = new AmountCurrencyModel();
                model.Asset = asset;
                model.networks = networkActive;
                model.walletAddress = walletAddress;
                AmountCurrencyResponse _amountCurrencyResponse;
                try
                {
                    _amountCurrencyResponse = await AppService.GetAmountCurrency(model);
                }
                catch (Exception)
                {
                    await JSRuntime.InvokeVoidAsync("ShowMsg", "Downloading data failed. Please try again");
                    return;
                }
                // StateHasChanged is needed here because this runs after an await, outside any
                // event handler's automatic render.
                if (_amountCurrencyResponse.IsSuccess)
                {
                    if (_amountCurrencyResponse.Asset != null)
                    {
                        Setting.assetsActive = _amountCurrencyResponse.Asset;
                        StateHasChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Static change handler for the Buy/Sell select; a null value leaves the previous
        /// direction in place.
        /// </summary>
        public static void UpdateP2pType(ChangeEventArgs e)
        {
            if (e.Value != null)
            {
                if (e.Value.ToString() == "1")
                {
                    IsBuyAction = true;
                }
                else
                {
                    IsBuyAction = false;
                }
            }
        }

        /// <summary>
        /// Finds the asset whose Symbol equals the selected option value; if none matches,
        /// P2pAssets becomes null and FindAds falls back to the first asset.
        /// </summary>
        public static void UpdateP2pAssets(ChangeEventArgs e)
        {
            if (e.Value != null)
            {
                var value = e.Value.ToString();
                if (value != null && Setting.assetsActive != null)
                {
                    P2pAssets = Setting.assetsActive.Where(x => x.Symbol == value).FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// A null ToString result is stored as an empty string instead of null.
        /// </summary>
        public static void UpdateP2pPaymentMethod(ChangeEventArgs e)
        {
            if (e.Value != null)
            {
                P2pPaymentMethod = e.Value.ToString() ?? "";
            }
        }

        /// <summary>
        /// Validates step-one input, requests a quote and, on success, moves the page to step two.
        /// Validation messages set before the first await appear through the event's automatic
        /// re-render. Every path after LockUI unlocks the UI again, either on its early-return
        /// branch or at the end.
        /// </summary>
        private async void FindAds()
        {
            var isValid = true;
            p2pAmountValidate = "";
            // Returns silently, without any validation message, if balances or the network have
            // not been loaded.
            if (Setting.networksActive == null) return;
            if (Setting.assetsActive == null) return;
            // Defaults to the token shown first in the select, because that option is displayed
            // without raising onchange.
            if(P2pAssets == null ) { P2pAssets = Setting.assetsActive.FirstOrDefault(); }
            double AmountValue = 0;

            if (string.IsNullOrWhiteSpace(P2pAmount))
            {
                p2pAmountValidate = "Please enter an amount.";
                isValid = false;
            }
            else
            {
                // On a parse failure TryParse leaves AmountValue at 0, so the sell balance check
                // below compares against 0.
                bool amountIsSuccess = double.TryParse(P2pAmount, out AmountValue);
                if (amountIsSuccess == false)
                {
                    p2pAmountValidate = "Amount is invalid.";
                    isValid = false;
                }
                else
                {
                    if (AmountValue <= 0)
                    {
                        p2pAmountValidate = "Amount is invalid.";
                        isValid = false;
                    }
                }
            }
            // The sell check runs even after an earlier failure and then overwrites the amount
            // message. If P2pAssets is null, the lifted comparison is false and the check passes.
            if (IsBuyAction == false)
            {
                // For example, selling 5 with a balance of 3 fails, while selling exactly 3
                // passes.
                if (P2pAssets?.Amount < AmountValue)
                {
                    p2pAmountValidate = "Account balance is insufficient.";
                    isValid = false;
                }
            }
            if (isValid == false) return;

            // Locking happens only after validation passes, so the early returns above never leave
            // the UI locked.
            LockUI();
            p2PPrice = new P2PPrice();
            if (P2pAssets != null)
            {
                p2PPrice.Symbol = P2pAssets.Symbol;
            }
            p2PPrice.isBuy = IsBuyAction;
            p2PPrice.Amount = AmountValue;
            p2PPrice.P2pPaymentMethod = P2pPaymentMethod;
            // The fee token is the active network's Symbol, not the traded token.
            p2PPrice.TokenFee = Setting.networksActive.Symbol;

            P2pBuyResponse priceResponse;
            try
            {
                priceResponse = await AppService.GetP2PPrice(p2PPrice);
            }
            catch (Exception)
            {
                UnLockUI();
                await JSRuntime.InvokeVoidAsync("ShowMsg", "Request failed. Please try again.");
                return;
            }
            if (priceResponse.IsSuccess)
            {
                if (priceResponse.data != null)
                {
                    double price = priceResponse.data.Price;
                    if (price > 0)
                    {
                        // A price of zero or less is treated as no matching ad and keeps the page
                        // on step one.
                        P2pBuyData = priceResponse.data;
                        if (P2pBuyData != null) 
                        {
                            BankName = P2pBuyData.BankName;
                            BankNo = P2pBuyData.BankNo;
                            BankUser = P2pBuyData.BankUser;
                            // For example, a price of 25000 and an amount of 2 give a P2pPayment
                            // of 50000.
                            P2pPayment = price * AmountValue; 

                            if(p2PPrice.isBuy == false)
                            {
                                // Sells also need a fee balance of at least 0.05 divided by the
                                // quoted Fee. For example, a Fee of 100 requires 0.0005. A Fee of
                                // 0 gives infinity, which blocks every sell.
                                double feeMin = 0.05 / priceResponse.data.Fee;
                                double balance = 0;
                                if (Setting.assetsActive != null && Setting.networksActive != null)
                                {
                                    // The fee balance is read from the first active asset on the
                                    // active network, not from the traded token.
                                    var ast = Setting.assetsActive.Where(x => x.Network == Setting.networksActive.IdNetworks).FirstOrDefault();
                                    if (ast != null)
                                    {
                                        balance = ast.Amount;
                                    }
                                }
                                // On this failure the page stays on step one, with the quote
                                // already stored in P2pBuyData and the bank fields already
                                // overwritten.
                                if (balance < feeMin)
                                {
                                    UnLockUI();
                                    await JSRuntime.InvokeVoidAsync("ShowMsg", $"You do not have enough BNB in \u200B\u200Byour account to pay transaction fees on the BNB Smart Chain network");
                                    return;
                                }
                            }
                            isP2pFormInput = 2;
                        }
                        // Required because the step switch happens after an await, where no
                        // automatic render follows.
                        StateHasChanged();
                    }
                    else
                    {
                        await JSRuntime.InvokeVoidAsync("ShowMsg", $"Unable to find suitable ads.");
                    }
                }
                else
                {
                    await JSRuntime.InvokeVoidAsync("ShowMsg", $"Unable to find suitable ads.");
                }
            }
            else
            {
                await JSRuntime.InvokeVoidAsync("ShowMsg", $"Unable to find suitable ads.");
            }
            // Reached on success and on each "no suitable ads" branch; the exception and
            // fee-failure paths unlock before their own early returns.
            UnLockUI();
        }

        /// <summary>
        /// Submits the reviewed quote as an order. For sells, the three bank fields must be
        /// non-blank, and messages are set before any await so the automatic re-render shows them.
        /// On a positive result ID it navigates to that order's detail page; any other outcome
        /// shows a quote-expired message and stays on step two.
        /// </summary>
        private async void ConfirmP2p()
        {
            // If any of these is missing, the click does nothing and shows no message.
            if (p2PPrice != null
                && Setting.accountActive != null
                && P2pAssets != null
                && Setting.networksActive != null)
            {
                bankNameValidate = "";
                bankNoValidate = "";
                bankUserValidate = "";
                P2pCom request = new P2pCom();
                request.From = Setting.accountActive.Address;
                request.IdNetworks = P2pAssets.Network;
                request.Url = Setting.networksActive.Url;
                request.Contract = P2pAssets.ContractAddress;
                
                // Buy orders skip this check because their bank fields come from the quote.
                if(p2PPrice.isBuy == false)
                {
                    bool b = true;
                    if (string.IsNullOrWhiteSpace(BankName))
                    {
                        bankNameValidate = "Bank Name is required";
                        b = false;
                    }
                    if (string.IsNullOrWhiteSpace(BankNo))
                    {
                        bankNoValidate = "Bank No is required";
                        b = false;
                    }
                    if (string.IsNullOrWhiteSpace(BankUser))
                    {
                        bankUserValidate = "Bank holder is required";
                        b = false;
                    }
                    if (b == false) return;
                }

                // The request is sent only with user details and a stored quote; otherwise the
                // method ends without locking or a message.
                if (Setting.UserBasicDetail != null && Setting.accountActive != null && P2pBuyData != null)
                {
                    LockUI();
                    request.MemberId = Setting.UserBasicDetail.UserID;
                    request.UserAccountId = Setting.accountActive.AccountId;
                    request.Symbol = p2PPrice.Symbol;
                    request.FiatSymbol = P2pBuyData.Symbol;
                    request.IsBuyType = p2PPrice.isBuy ? 1 : 0;
                    request.Amount = p2PPrice.Amount;
                    request.FiatAmount = P2pPayment;
                    request.BankName = BankName;
                    request.BankNo = BankNo;
                    request.BankUser = BankUser;
                    // The token is built from the user's address, a lifetime of 2, the issuer and
                    // the key field, and is attached to the request.
                    int expMinutes = 2;
                    string token = EventService.GenerateJwtToken(Setting.UserBasicDetail.Address, expMinutes, issuer, secretKey);
                    request.Token = token;

                    P2pPostResponse postResponse;
                    try
                    {
                        postResponse = await AppService.PostP2P(request);
                    }
                    catch (Exception)
                    {
                        UnLockUI();
                        await JSRuntime.InvokeVoidAsync("ShowMsg", "Request failed. Please try again.");
                        return;
                    }
                    // A failed response and a non-positive result are both reported as an expired
                    // quote.
                    if (postResponse.IsSuccess)
                    {
                        if (postResponse.result > 0)
                        {
                            // The path is relative, so it resolves against the app's base URI,
                            // e.g. result 42 goes to p2pdetail/42.
                            NavManager.NavigateTo($"p2pdetail/{postResponse.result}");

                            UnLockUI();
                            StateHasChanged();
                        }
                        else
                        {
                            UnLockUI();
                            await JSRuntime.InvokeVoidAsync("ShowMsg", $"Quote expired. Please try again.");
                        }
                    }
                    else
                    {
                        UnLockUI();
                        await JSRuntime.InvokeVoidAsync("ShowMsg", $"Quote expired. Please try again.");
                    }
                }
            }
        }

        /// <summary>
        /// Resets step-two state and the static selections to match the select defaults that
        /// re-render on step one (Buy, first token, USD). The amount, bank field values and
        /// P2pBuyData are left as they are.
        /// </summary>
        private void CancelP2p()
        {
            bankNameValidate = "";
            bankNoValidate = "";
            bankUserValidate = "";
            p2PPrice = null;
            IsBuyAction = true;
            P2pAssets = null;
            P2pPaymentMethod = "1";
            isP2pFormInput = 1;
            StateHasChanged();
        }

        /// <summary>
        /// Calls the JavaScript function by name without awaiting, so the caller goes on before it
        /// runs; UnLockUI below works the same way.
        /// </summary>
        private void LockUI()
        {
            JSRuntime.InvokeVoidAsync("LockUI");
        }
        private void UnLockUI()
        {
            JSRuntime.InvokeVoidAsync("UnLockUI");
        }
    }
}
