/*
 * Serves as the startup page at "/" and shows a spinning logo while OnInitializedAsync loads saved
 * state from SecureStorage into Setting. Where a key is missing it builds defaults, then it routes
 * the user. The order is: cart, notifications, the user's networks, the full network list, the
 * active network, and finally the stored user detail, which decides between /login and /home.
 * Exceptions from storage writes are swallowed, so startup goes on even when saving fails.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using VelteVik.Model;
using VelteVik.Servies;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelteVik.Components.Pages;

    [Route("/")]
public class AppLaunch : ComponentBase
{
    #region Properties
    [Inject]
    EventService EventService { get; set; } = default!;

    [Inject]
    IJSRuntime JSRuntime { get; set; } = default!;

    [Inject]
    NavigationManager NavManager { get; set; } = default!;
    #endregion

    #region Methods
    /// <summary>
    /// Renders fixed markup only, a style block, a stylesheet link and the logo, using sequence
    /// numbers 0 and 1.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<style>\r\n    .loginForm {\r\n        height: 100vh;\r\n        display: flex;\r\n        justify-content: center;\r\n        align-items: center;\r\n        overflow: hidden;\r\n        background: #FFFFFF !important;\r\n    }\r\n    .loginLogo {\r\n        max-width: 100%;\r\n        width: 250px;\r\n    }\r\n</style>\r\n<link href=\"/assets/loading.css\" rel=\"stylesheet\">\r\n");
        builder.AddMarkupContent(1, "<div class=\"loginForm\"><div class=\"row\"><div class=\"section mt-2 text-center col-12\"><img src=\"images/veltevik-final-02.png\" class=\"loginLogo rotate-360\"></div></div></div>");
    }

    protected async override Task OnInitializedAsync()
    {


        // Cart and notifications are loaded only when a value exists; otherwise Setting keeps its
        // current value.
        string cartStr = await SecureStorage.GetAsync("userCart");
        if (!string.IsNullOrWhiteSpace(cartStr))
        {
            Setting.userCart = JsonConvert.DeserializeObject<UserCart>(cartStr);
        }
        string msgStr = await SecureStorage.GetAsync("userNotifications");
        if (!string.IsNullOrWhiteSpace(msgStr))
        {
            Setting.userNotifications = JsonConvert.DeserializeObject<UserNotifications>(msgStr);
        }

        string userNetworksStr = await SecureStorage.GetAsync("userNetworks");
        if (!string.IsNullOrWhiteSpace(userNetworksStr))
        {
            Setting.userNetworks = JsonConvert.DeserializeObject<List<Networks>>(userNetworksStr);
        }
        else
        {
            // Builds the first-run defaults. GethNetwork here holds the BNB Smart Chain entry with
            // id "56", which becomes the active network.
            List<Networks> listStdNetwork = new List<Networks>();
            Networks BNBNetwork = new Networks { Symbol = "ETH", Name = "Ethereum Mainnet", ExplorerURL = "https://etherscan.io", IdNetworks = "1", Url = "https://mainnet.infura.io/v3/", Logo = "/images/network/eth_logo.png" };
            listStdNetwork.Add(BNBNetwork);

            Networks GethNetwork = new Networks { Symbol = "BNB", Name = "BNB Smart Chain", ExplorerURL = "https://bscscan.com/", IdNetworks = "56", Url = "https://bsc-dataseed.binance.org/", Logo = "/images/network/bnb.png" };
            listStdNetwork.Add(GethNetwork);
            Setting.userNetworks = listStdNetwork;
            Setting.networksActive = GethNetwork; 

            userNetworksStr = JsonConvert.SerializeObject(Setting.userNetworks);
            try
            {
                // Storage permission is asked for only on this first-run path. If it is refused,
                // the defaults live only in memory and are rebuilt on the next launch.
                var resultStorage = await EventService.RequestStoragePermission();
                if (resultStorage)
                {
                    await SecureStorage.SetAsync("userNetworks", userNetworksStr);
                    string networksActiveStr = JsonConvert.SerializeObject(GethNetwork);
                    await SecureStorage.SetAsync("networksActive", networksActiveStr);
                }
            }
            catch (Exception ex)
            {

            }

        }

        string fullNetworksStr = await SecureStorage.GetAsync("fullNetworks");
        if (!string.IsNullOrWhiteSpace(fullNetworksStr))
        {
            Setting.fullNetworks = JsonConvert.DeserializeObject<List<Networks>>(fullNetworksStr);
        }
        else
        {
            List<Networks> listfullNetwork = new List<Networks>();
            Networks networstst = new Networks { Symbol = "ETH", Name = "Linea Mainnet", ExplorerURL = "https://lineascan.build", IdNetworks = "59144", Url = "https://linea-mainnet.infura.io/v3/", Logo = "/images/network/linea-logo-mainnet.png" };
            // Each candidate is added only if Setting.userNetworks is non-null and Contains, which
            // uses the Networks type's equality, does not find it. If userNetworks is null, the
            // list stays empty.
            if (Setting.userNetworks != null && !Setting.userNetworks.Contains(networstst))
            {
                listfullNetwork.Add(networstst);
            }
            Networks networstst4 = new Networks { Symbol = "AVAX", Name = "Avalanche Network C-Chain", ExplorerURL = "https://snowtrace.io/", IdNetworks = "43114", Url = "https://avalanche-mainnet.infura.io", Logo = "/images/network/avalanche-avax-logo.png" };
            if (Setting.userNetworks != null && !Setting.userNetworks.Contains(networstst4))
            {
                listfullNetwork.Add(networstst4);
            }
            Networks networstst2 = new Networks { Symbol = "CELO", Name = "Celo Mainnet", ExplorerURL = "https://celoscan.io", IdNetworks = "42220", Url = "https://celo-mainnet.infura.io", Logo = "/images/network/celo-celo-logo.png" };
            if (Setting.userNetworks != null && !Setting.userNetworks.Contains(networstst2))
            {
                listfullNetwork.Add(networstst2);
            }

            Networks networstst3 = new Networks { Symbol = "ETH", Name = "OP Mainnet", ExplorerURL = "https://optimism-mainnet.infura.io", IdNetworks = "10", Url = "https://celo-mainnet.infura.io", Logo = "/images/network/optimism-ethereum-op-logo.png" };
            if (Setting.userNetworks != null && !Setting.userNetworks.Contains(networstst3))
            {
                listfullNetwork.Add(networstst3);
            }
            Networks networstst5 = new Networks { Symbol = "MATIC", Name = "Polygon Mainnet", ExplorerURL = "https://polygonscan.com/", IdNetworks = "137", Url = "https://polygon-mainnet.infura.io", Logo = "/images/network/matic.png" };
            if (Setting.userNetworks != null && !Setting.userNetworks.Contains(networstst5))
            {
                listfullNetwork.Add(networstst5);
            }
            Networks networstst6 = new Networks { Symbol = "ETH", Name = "Arbitrum One", ExplorerURL = "https://explorer.arbitrum.io", IdNetworks = "42161", Url = "https://arbitrum-mainnet.infura.io", Logo = "/images/network/arbitrum-arb-logo.png" };
            if (Setting.userNetworks != null && !Setting.userNetworks.Contains(networstst6))
            {
                listfullNetwork.Add(networstst6);
            }
            // Saved even when empty. A stored "[]" is not blank, so the next launch deserializes
            // an empty list instead of rebuilding it.
            Setting.fullNetworks = listfullNetwork;

            try
            {
                fullNetworksStr = JsonConvert.SerializeObject(Setting.fullNetworks);
                await SecureStorage.SetAsync("fullNetworks", fullNetworksStr);
            }
            catch (Exception ex)
            {

            }
        }

        // Only null is tested here, unlike the blank-string checks above. The BNB fallback covers
        // a first run where permission was refused and nothing was saved.
        string networksActiveStr2 = await SecureStorage.GetAsync("networksActive");
        if (networksActiveStr2 != null)
        {
            Setting.networksActive = JsonConvert.DeserializeObject<Networks>(networksActiveStr2);
        }
        else
        {
            Setting.networksActive = new Networks { Symbol = "BNB", Name = "BNB Smart Chain", ExplorerURL = "https://bscscan.com/", IdNetworks = "56", Url = "https://bsc-dataseed.binance.org/", Logo = "/images/network/bnb.png" };
        }
        //If UserBasicDetail exists go to Login page, else Home page
        string userBasicInfoStr = await SecureStorage.GetAsync("UserBasicDetail");
        // A stored UserBasicDetail means a wallet exists, so its accounts are loaded and the user
        // must log in.
        if (!string.IsNullOrWhiteSpace(userBasicInfoStr))
        {
            //check has account active
            string accountActiveStr = await SecureStorage.GetAsync("accountActive");
            // accountActive and userAccount are each loaded only if present; a missing one leaves
            // Setting unchanged.
            if (!string.IsNullOrWhiteSpace(accountActiveStr))
            {
                Setting.accountActive = JsonConvert.DeserializeObject<Account>(accountActiveStr);
            }
            string userAccountStr = await SecureStorage.GetAsync("userAccount");
            if (!string.IsNullOrWhiteSpace(userAccountStr))
            {
                Setting.userAccount = JsonConvert.DeserializeObject<List<Account>>(userAccountStr);
            }

            // Deserialized last, just before navigating to the login page.
            Setting.UserBasicDetail = JsonConvert.DeserializeObject<UserBasicDetail>(userBasicInfoStr);

            NavManager.NavigateTo("/login", false, false);
        }
        else
        {
            // With no saved user detail, the user goes straight to /home.
            NavManager.NavigateTo("/home", false, false);
        }
    }
    #endregion

}
