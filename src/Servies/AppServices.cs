/*
 * Wraps a remote HTTP API as async methods. Each call builds a URL from the configured base
 * address plus an endpoint constant, then either posts the request model as a UTF-8 JSON body or
 * puts a key in a GET path, and maps the reply into a result. Most methods start from a response
 * with IsSuccess false and set it only after a 2xx status. A non-success status therefore yields a
 * default result rather than an exception, while network errors and malformed bodies still throw
 * to the caller. Each method creates and disposes its own HttpClient, so the calls share no client
 * state, and the only shared input is the base URL.
 */
using Newtonsoft.Json;

namespace VelteVik.Servies
{
    public class AppServices : IAppServices
    {
        /// <summary>
        /// Expression-bodied, so Model.Setting.BaseUrl is read on every request, and changing the
        /// setting at runtime redirects the next call without rebuilding this service. Endpoint
        /// constants are joined to it by plain concatenation, so any slash between the two must
        /// already be in one of them.
        /// </summary>
        private string _baseUrl => Model.Setting.BaseUrl;



        /// <summary>
        /// Returns the raw response body on a 2xx status and an empty string otherwise, leaving
        /// parsing to the caller. The empty string is the only failure signal, so a 2xx reply with
        /// an empty body looks the same as a rejected login.
        /// </summary>
        public async Task<string> AuthenticateUser(Model.LoginModel loginModel)
        {
            string _responseData = string.Empty;
            // The client is disposed when the using block ends, so no default headers or settings
            // carry over from one call to the next.
            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.AuthenticateUser;
                var bodydata = JsonConvert.SerializeObject(loginModel);
                // Exceptions from the network call propagate; only a completed request with a
                // non-2xx status falls through to the empty-string result.
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    // Unlike the other methods this blocks on Result instead of awaiting, so a
                    // read failure surfaces wrapped in an AggregateException rather than as the
                    // original exception.
                    var result = response.Content.ReadAsStringAsync().Result;
                    _responseData = result;
                }
            }

            return _responseData;
        }

        /// <summary>
        /// Posts the wallet model and, on a 2xx status, deserializes the body as a Member into
        /// UserLogin. IsSuccess tracks only the HTTP status: a JSON null body still gives IsSuccess
        /// true with UserLogin null, and invalid JSON throws out of the method.
        /// </summary>
        public async Task<Model.CreateWalletResponse> CreateUserWallet(Model.CreateWalletModel createWallet)
        {
            var returnResponse = new  Model.CreateWalletResponse();
            // Failure is the default; only the 2xx branch below changes it, so a rejected request
            // returns this object with UserLogin unset.
            returnResponse.IsSuccess = false;

            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.CreateUserWallet;
                var bodydata = JsonConvert.SerializeObject(createWallet);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync();
                    returnResponse.IsSuccess = true;
                    returnResponse.UserLogin = JsonConvert.DeserializeObject<Model.Member>(result);
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Same request and reply handling as CreateUserWallet, sending the same model type to the
        /// import endpoint; the two differ only in which endpoint constant they use.
        /// </summary>
        public async Task<Model.CreateWalletResponse> ImportUserWallet(Model.CreateWalletModel createWallet)
        {
            var returnResponse = new Model.CreateWalletResponse();
            returnResponse.IsSuccess = false;

            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.ImportUserWallet;
                var bodydata = JsonConvert.SerializeObject(createWallet);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync();
                    returnResponse.IsSuccess = true;
                    returnResponse.UserLogin = JsonConvert.DeserializeObject<Model.Member>(result);
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Posts an AccountModel and, on a 2xx status, stores the reply as a UserAccount in
        /// account; a JSON null body leaves account null while IsSuccess is still true.
        /// </summary>
        public async Task<Model.AccountResponse> CreateAccount(Model.AccountModel createWallet)
        {
            var returnResponse = new Model.AccountResponse();
            returnResponse.IsSuccess = false;

            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.CreateUserAccounts;
                var bodydata = JsonConvert.SerializeObject(createWallet);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync();
                    returnResponse.IsSuccess = true;
                    returnResponse.account = JsonConvert.DeserializeObject<Model.UserAccount>(result);
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Same handling as CreateAccount, posting to the import endpoint instead.
        /// </summary>
        public async Task<Model.AccountResponse> ImportAccount(Model.AccountModel createWallet)
        {
            var returnResponse = new Model.AccountResponse();
            returnResponse.IsSuccess = false;

            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.ImportUserAccounts;
                var bodydata = JsonConvert.SerializeObject(createWallet);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync();
                    returnResponse.IsSuccess = true;
                    returnResponse.account = JsonConvert.DeserializeObject<Model.UserAccount>(result);
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Fetches the category list for a country by GET, with the country as the last path
        /// segment, and stores the JSON array as a list of Category in data.
        /// </summary>
        public async Task<Model.GetTopCategoryPageResponse> GetTopCategories(string country)
        {
            var returnResponse = new Model.GetTopCategoryPageResponse();
            returnResponse.IsSuccess = false;
            using (HttpClient client = new HttpClient())
            {
                // An empty country would leave the URL ending in a bare slash, so it is sent as
                // the literal text null: "" gives {base}{endpoint}/null. A null country is not
                // caught here; concatenation treats it as empty and gives {base}{endpoint}/ .
                if (country == "")
                {
                    country = "null";
                }

                // The country is inserted as is, without URL encoding, so characters such as
                // spaces or slashes reach the server unchanged inside the path.
                var Uri = _baseUrl + Model.APIs.GetTopCategories + "/" + country;
                var response = await client.GetAsync(Uri);

                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync();
                    returnResponse.IsSuccess = true;
                    returnResponse.data = JsonConvert.DeserializeObject<List<Model.Category>>(result);
                }
            }
            return returnResponse;
        }

        /// <summary>
        /// Posts the GetCategory request and, on a 2xx status, stores the reply as a
        /// GetCategoryRespone in data.
        /// </summary>
        public async Task<Model.GetCategoryPageResponse> GetCategory(Model.GetCategory getCategory)
        {
            var returnResponse = new Model.GetCategoryPageResponse();
            returnResponse.IsSuccess = false;

            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.GetCategories;
                var bodydata = JsonConvert.SerializeObject(getCategory);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync();
                    returnResponse.IsSuccess = true;
                    returnResponse.data = JsonConvert.DeserializeObject<Model.GetCategoryRespone>(result);
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Takes a numeric key instead of a body: CategoriesId 7 gives {base}{endpoint}/7, and a
        /// negative id such as -7 is sent as /-7 with no check.
        /// </summary>
        public async Task<Model.ProductByCategoriesResponse> GetProductByCategories(int CategoriesId)
        {
            var returnResponse = new Model.ProductByCategoriesResponse();
            returnResponse.IsSuccess = false;
            using (HttpClient client = new HttpClient())
            {
                var Uri = $"{_baseUrl}{Model.APIs.GetProductByCategories}/{CategoriesId}";
                var response = await client.GetAsync(Uri);

                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync();
                    returnResponse.IsSuccess = true;
                    returnResponse.Data = JsonConvert.DeserializeObject<Model.ProductCategoriesModel>(result);
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Posts the amount and currency model and expects a JSON array, stored as a list of Asset;
        /// a body holding a single object rather than an array makes deserialization throw.
        /// </summary>
        public async Task<Model.AmountCurrencyResponse> GetAmountCurrency(Model.AmountCurrencyModel amountCurrency)
        {
            var returnResponse = new Model.AmountCurrencyResponse();
            returnResponse.IsSuccess = false;

            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.GetAmountCurrency;
                var bodydata = JsonConvert.SerializeObject(amountCurrency);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync();
                    returnResponse.IsSuccess = true;
                    returnResponse.Asset = JsonConvert.DeserializeObject<List<Model.Asset>>(result);
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Posts the TokenModel to look up token details by contract; on a 2xx status the reply is
        /// stored as a TokenIfo.
        /// </summary>
        public async Task<Model.TokenIfoResponse> GetTokenByContract(Model.TokenModel tokenModel)
        {
            var returnResponse = new Model.TokenIfoResponse();
            returnResponse.IsSuccess = false;
            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.GetTokenByContract;
                var bodydata = JsonConvert.SerializeObject(tokenModel);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync();
                    returnResponse.IsSuccess = true;
                    returnResponse.TokenIfo = JsonConvert.DeserializeObject<Model.TokenIfo>(result);
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Reads a price for a symbol by GET; the whole body is parsed as one float.
        /// </summary>
        public async Task<Model.TokenPriceResponse> GetTokenPrice(string symbol)
        {
            var returnResponse = new Model.TokenPriceResponse();
            returnResponse.IsSuccess = false;
            using (HttpClient client = new HttpClient())
            {
                // The symbol goes straight after the endpoint constant with no slash added, unlike
                // the id-based GETs, so any separator must already be part of the constant; the
                // symbol is not URL encoded either.
                var Uri = _baseUrl + Model.APIs.GetTokenPrice + symbol;
                var response = await client.GetAsync(Uri);

                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync();
                    // IsSuccess is set before parsing, but if Parse throws, the exception leaves
                    // the method and the caller never receives this object.
                    returnResponse.IsSuccess = true;
                    // The body must be a bare number with a dot as decimal separator, whatever the
                    // device's culture. A non-numeric body throws rather than returning IsSuccess false.
                    returnResponse.TokenPrice = float.Parse(result, System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Posts the transfer request and expects the server to answer with its own
        /// SendAssetResponse. Success needs both a 2xx status and IsSuccess true in the body. A 2xx
        /// reply reporting failure leaves IsSuccess false but still passes on the server's
        /// ErrorMessage.
        /// </summary>
        public async Task<Model.SendAssetResponse> SendAsset(Model.SendAsset sendAsset)
        {
            var returnResponse = new Model.SendAssetResponse();
            returnResponse.IsSuccess = false;

            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.SendAsset;
                var bodydata = JsonConvert.SerializeObject(sendAsset);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = JsonConvert.DeserializeObject<Model.SendAssetResponse>(await response.Content.ReadAsStringAsync());
                    // A body of JSON null deserializes to null; skipping it leaves the default
                    // failure response with no error message.
                    if (result != null)
                    {
                        // Copied before the success check so the message from a failed operation
                        // reaches the caller; on success it carries whatever the server sent,
                        // possibly null.
                        returnResponse.ErrorMessage = result.ErrorMessage;

                        if (result.IsSuccess)
                        {
                            returnResponse.IsSuccess = result.IsSuccess;
                            // Hash is copied only when the body reports success, so a failed send
                            // never returns a hash.
                            returnResponse.Hash = result.Hash;
                        }
                    }
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Same handling as SendAsset, posting a SwapAsset model to the swap endpoint. It returns a
        /// SendAssetResponse whose Hash is set only when the body reports success.
        /// </summary>
        public async Task<Model.SendAssetResponse> SwapAsset(Model.SwapAsset sendAsset)
        {
            var returnResponse = new Model.SendAssetResponse();
            returnResponse.IsSuccess = false;

            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.SwapAsset;
                var bodydata = JsonConvert.SerializeObject(sendAsset);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = JsonConvert.DeserializeObject<Model.SendAssetResponse>(await response.Content.ReadAsStringAsync());
                    if (result != null)
                    {
                        returnResponse.ErrorMessage = result.ErrorMessage;

                        if (result.IsSuccess)
                        {
                            returnResponse.IsSuccess = result.IsSuccess;
                            returnResponse.Hash = result.Hash;
                        }
                    }
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Asks the server for a swap quote. As in SendAsset, the result counts as a success only
        /// when the status is 2xx and the body's own IsSuccess is true. AmountOut and CoinPrice are
        /// copied only then, while ErrorMessage is passed on in either case once the body parses to
        /// a non-null object.
        /// </summary>
        public async Task<Model.GetSwapAmountOutResponse> GetAmountOutBSCToken(Model.SwapAmountOut swapAmountOut)
        {
            var returnResponse = new Model.GetSwapAmountOutResponse();
            returnResponse.IsSuccess = false;
            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.GetAmountOutBSCToken;
                var bodydata = JsonConvert.SerializeObject(swapAmountOut);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = JsonConvert.DeserializeObject<Model.GetSwapAmountOutResponse>(await response.Content.ReadAsStringAsync());
                    if (result != null)
                    {
                        returnResponse.ErrorMessage = result.ErrorMessage;

                        if (result.IsSuccess)
                        {
                            returnResponse.IsSuccess = result.IsSuccess;
                            returnResponse.AmountOut = result.AmountOut;
                            returnResponse.CoinPrice = result.CoinPrice;
                        }
                    }
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Posts the price request and stores the body as P2pBuyData. No success flag inside the
        /// body is consulted, so any 2xx reply counts as success even when data ends up null.
        /// </summary>
        public async Task<Model.P2pBuyResponse> GetP2PPrice(Model.P2PPrice p2PPrice)
        {
            var returnResponse = new Model.P2pBuyResponse();
            returnResponse.IsSuccess = false;
            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.GetP2PPrice;
                var bodydata = JsonConvert.SerializeObject(p2PPrice);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = JsonConvert.DeserializeObject<Model.P2pBuyData>(await response.Content.ReadAsStringAsync());
                    returnResponse.IsSuccess = true;
                    returnResponse.data = result;
                }
            }

            return returnResponse;
        }


        /// <summary>
        /// Submits a P2P record and puts the integer that forms the whole response body into
        /// result.
        /// </summary>
        public async Task<Model.P2pPostResponse> PostP2P(Model.P2pCom p2pCom)
        {
            var returnResponse = new Model.P2pPostResponse();
            returnResponse.IsSuccess = false;
            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.PostP2P;
                var bodydata = JsonConvert.SerializeObject(p2pCom);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    // The body must be a plain integer: 42 or " 42 " parses. A quoted JSON string
                    // such as "42", a decimal or an empty body throws FormatException, and a value
                    // beyond the int range throws OverflowException.
                    var result = int.Parse(await response.Content.ReadAsStringAsync());
                    returnResponse.IsSuccess = true;
                    returnResponse.result = result;
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Fetches one P2P record by id. The id travels in a POST body rather than in the path, and
        /// the reply is stored as P2pComData.
        /// </summary>
        public async Task<Model.GetP2pComResponse> GetP2pCom(int p2pComId)
        {
            var returnResponse = new Model.GetP2pComResponse();
            returnResponse.IsSuccess = false;
            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.GetP2pCom;
                // The id is wrapped in a GetP2pId so the server receives a JSON object rather than
                // a bare number: id 12 is sent as an object whose P2pComId is 12.
                var bodydata = JsonConvert.SerializeObject(new Model.GetP2pId
                {
                    P2pComId = p2pComId
                });
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = JsonConvert.DeserializeObject<Model.P2pComData>(await response.Content.ReadAsStringAsync());
                    returnResponse.IsSuccess = true;
                    returnResponse.data = result;
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Posts the MyP2p filter and stores the reply as a GetMyP2pComRespone in data; IsSuccess
        /// reflects only the HTTP status.
        /// </summary>
        public async Task<Model.GetMyP2pModel> GetMyP2pCom(Model.MyP2p myP2P)
        {
            var returnResponse = new Model.GetMyP2pModel();
            returnResponse.IsSuccess = false;
            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.GetMyP2pCom;
                var bodydata = JsonConvert.SerializeObject(myP2P);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = JsonConvert.DeserializeObject<Model.GetMyP2pComRespone>(await response.Content.ReadAsStringAsync());
                    returnResponse.IsSuccess = true;
                    returnResponse.data = result;
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Posts the notification query and, on a 2xx status, stores the reply as a
        /// GetUserNotificationRespone in data.
        /// </summary>
        public async Task<Model.GetUserNotificationPageResponse> GetUserNotification(Model.GetUserNotification getUserNotification)
        {
            var returnResponse = new Model.GetUserNotificationPageResponse();
            returnResponse.IsSuccess = false;

            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.GetUserNotification;
                var bodydata = JsonConvert.SerializeObject(getUserNotification);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync();
                    returnResponse.IsSuccess = true;
                    returnResponse.data = JsonConvert.DeserializeObject<Model.GetUserNotificationRespone>(result);
                }
            }

            return returnResponse;
        }



        /// <summary>
        /// Posts the MyProduct query and, on a 2xx status, stores the reply as a
        /// GetMyProductRespone in data.
        /// </summary>
        public async Task<Model.GetMyProductPageResponse> GetMyProduct(Model.MyProduct myProduct)
        {
            var returnResponse = new Model.GetMyProductPageResponse();
            returnResponse.IsSuccess = false;

            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.GetMyProduct;
                var bodydata = JsonConvert.SerializeObject(myProduct);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync();
                    returnResponse.IsSuccess = true;
                    returnResponse.data = JsonConvert.DeserializeObject<Model.GetMyProductRespone>(result);
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Posts the update and ignores the response entirely. A non-2xx status is not reported, so
        /// callers learn only of failures that throw, such as a network error; awaiting the task
        /// still waits for the server's reply.
        /// </summary>
        public async Task UpdateMarkedUsed(Model.UpdateMarked updateMarked)
        {
            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.UpdateMarkedUsed;
                var bodydata = JsonConvert.SerializeObject(updateMarked);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

            }

        }

        /// <summary>
        /// Returns the integer body on a 2xx status and 0 otherwise, so 0 marks failure and cannot
        /// be told apart from a server that answers 0. A non-integer body throws, as in PostP2P.
        /// </summary>
        public async Task<int> SendProduct(Model.SendProduct sendProduct)
        {
            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.SendProduct;
                var bodydata = JsonConvert.SerializeObject(sendProduct);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = int.Parse(await response.Content.ReadAsStringAsync());
                    return result;
                }

                return 0;
            }
        }

        /// <summary>
        /// Same contract as SendProduct, for the purchase endpoint: the integer body on success, 0
        /// on a non-2xx status, and an exception for a non-integer body.
        /// </summary>
        public async Task<int> BuyProduct(Model.BuyProduct buyProduct)
        {
            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.BuyProduct;
                var bodydata = JsonConvert.SerializeObject(buyProduct);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = int.Parse(await response.Content.ReadAsStringAsync());
                    return result;
                }

                return 0;
            }
        }


        /// <summary>
        /// Never returns null: a non-2xx status and a JSON null body both yield an empty list, so
        /// callers cannot tell an empty result from a failed request.
        /// </summary>
        public async Task<List<Model.RefModel>> GetMyRef(Model.MyRefObj myRef)
        {
            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.GetMyRef;
                var bodydata = JsonConvert.SerializeObject(myRef);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = JsonConvert.DeserializeObject<List<Model.RefModel>>(await response.Content.ReadAsStringAsync());
                    return result ?? new List<Model.RefModel>();
                }

                return new List<Model.RefModel>();
            }
        }

        /// <summary>
        /// Posts the history filter and stores the reply as a MySendHistoryRespone in data;
        /// IsSuccess reflects only the HTTP status.
        /// </summary>
        public async Task<Model.GetSendProductModel> GetSendHistory(Model.MySendHistory mySendHistory)
        {
            var returnResponse = new Model.GetSendProductModel();
            returnResponse.IsSuccess = false;

            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.GetSendHistory;
                var bodydata = JsonConvert.SerializeObject(mySendHistory);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = JsonConvert.DeserializeObject<Model.MySendHistoryRespone>(await response.Content.ReadAsStringAsync());

                    returnResponse.IsSuccess = true;
                    returnResponse.data = result;
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Fetches one send record by GET with the id as the last path segment, e.g. id 15 gives
        /// {base}{endpoint}/15, and stores it as a SendHistoryDetail.
        /// </summary>
        public async Task<Model.GetSendHistoryDetail> GetSendDetail(int id)
        {
            var returnResponse = new Model.GetSendHistoryDetail();
            returnResponse.IsSuccess = false;
            using (HttpClient client = new HttpClient())
            {
                var Uri = $"{_baseUrl}{Model.APIs.GetSendDetail}/{id}";
                var response = await client.GetAsync(Uri);

                if (response.IsSuccessStatusCode)
                {
                    var result = JsonConvert.DeserializeObject<Model.SendHistoryDetail>(await response.Content.ReadAsStringAsync());
                    returnResponse.IsSuccess = true;
                    returnResponse.data = result;
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Reuses the MySendHistory request type for purchases and stores the reply as a
        /// MyBuyHistoryRespone.
        /// </summary>
        public async Task<Model.GetBuyProductModel> GetBuyHistory(Model.MySendHistory myBuyHistory)
        {
            var returnResponse = new Model.GetBuyProductModel();
            returnResponse.IsSuccess = false;

            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.GetBuyHistory;
                var bodydata = JsonConvert.SerializeObject(myBuyHistory);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = JsonConvert.DeserializeObject<Model.MyBuyHistoryRespone>(await response.Content.ReadAsStringAsync());

                    returnResponse.IsSuccess = true;
                    returnResponse.data = result;
                }
            }

            return returnResponse;
        }

        /// <summary>
        /// Same id-in-path GET as GetSendDetail, against the buy-detail endpoint, with the reply
        /// stored as a BuyHistoryDetail.
        /// </summary>
        public async Task<Model.GetBuyDetail> GetBuyDetail(int id)
        {
            var returnResponse = new Model.GetBuyDetail();
            returnResponse.IsSuccess = false;

            using (HttpClient client = new HttpClient())
            {
                var Uri = $"{_baseUrl}{Model.APIs.GetBuyDetail}/{id}";
                var response = await client.GetAsync(Uri);

                if (response.IsSuccessStatusCode)
                {
                    var result = JsonConvert.DeserializeObject<Model.BuyHistoryDetail>(await response.Content.ReadAsStringAsync());
                    returnResponse.IsSuccess = true;
                    returnResponse.data = result;
                }
            }

            return returnResponse;
        }


        /// <summary>
        /// Fetches the gift list by GET with no parameters. The body must be a JSON array, stored
        /// as a list of GiftCompanyModel.
        /// </summary>
        public async Task<Model.GiftCompanyResponse> GetCopanyGift()
        {
            var returnResponse = new Model.GiftCompanyResponse();
            returnResponse.IsSuccess = false;
            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.GetCopanyGift;
                var response = await client.GetAsync(Uri);

                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync();
                    returnResponse.IsSuccess = true;
                    returnResponse.data = JsonConvert.DeserializeObject<List<Model.GiftCompanyModel>>(result);
                }
            }
            return returnResponse;
        }


        /// <summary>
        /// Posts the gift request and, like SendProduct, returns the integer body on a 2xx status
        /// and 0 otherwise; a non-integer body throws.
        /// </summary>
        public async Task<int> RequestGift(Model.RequestGiftModel requestGiftModel)
        {
            using (HttpClient client = new HttpClient())
            {
                var Uri = _baseUrl + Model.APIs.RequestGift;
                var bodydata = JsonConvert.SerializeObject(requestGiftModel);
                var response = await client.PostAsync(Uri, content: new StringContent(bodydata, System.Text.Encoding.UTF8, "application/json"));

                if (response.IsSuccessStatusCode)
                {
                    var result = int.Parse(await response.Content.ReadAsStringAsync());
                    return result;
                }

                return 0;
            }
        }


    }
}
