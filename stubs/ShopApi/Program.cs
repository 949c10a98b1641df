// ShopApi: a small working replacement for the shop's backend (wallets, accounts, categories and
// products, balances and transfers, P2P, notifications, gifts, referrals), which can't be had here.
// It serves only the routes of src/Model/APIs.cs, holds its state in memory, and takes its starting
// data from shopdata.json beside it. No chain is reached: balances are a ledger per address and token.
// Start: dotnet run --project stubs/ShopApi -- --urls http://127.0.0.1:5080
ShopApi.ShopServer.Build(args).Run();
