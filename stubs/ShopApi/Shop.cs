/*
 * Keeps the whole shop in one in-memory Shop object: the records above are request bodies and
 * shopdata.json rows, and the row classes are what calls store and return. Every call that reads
 * or changes stored state takes the one lock, while catalog and price lookups read only the loaded
 * data. One nextId counter numbers members, accounts, P2P orders, gifts, sends, buys and gift
 * requests, and is also mixed into send and swap hashes. An account whose address has not been
 * seen before gets the opening balances. Send, swap, P2P and buy check the signed token, then move
 * amounts in a float ledger keyed by address and contract. Failures come back as IsSuccess false,
 * 0, -1 or null.
 */
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace ShopApi;

// Request bodies, in the property names of the app's Model classes.
public record LoginRequest(string? UserName, string? Password);
public record WalletRequest(string? Password, string? Sponsor, string? SecretPhrase);
public record MemberRequest(int MemberId);
public record AccountRequest(int MemberId, string? PrivateKey);
public record CategoryRequest(string? Search, int PageSize, int PageIndex);
public record TokenRequest(string? IdNetworks, string? ContractAddress);
public record CurrencyRequest(string? walletAddress, List<JsonElement>? Asset);
public record SendRequest(string? Contract, string? From, string? To, string? Amount, int MemberId, string? Token);
public record QuoteRequest(string? IdNetworks, string? SellContract, string? BuyContract, double Amount);
public record SwapRequest(string? IdNetworks, string? SellContract, string? BuyContract, string? Amount, string? Account, int MemberId, string? Token);
public record P2pPriceRequest(bool isBuy, string? Symbol, string? P2pPaymentMethod, string? TokenFee);
public record P2pRequest(int MemberId, int UserAccountId, string? Symbol, string? FiatSymbol, int IsBuyType, double Amount, double FiatAmount,
    string? BankName, string? BankNo, string? BankUser, string? Token, string? From, string? Contract);
public record P2pIdRequest(int P2pComId);
public record PageRequest(int MemberId, int UserAccountId, int Status, int PageSize, int PageIndex);
public record MarkRequest(int MyProductId, int TickMarked);
public record SendGiftRequest(int MemberId, int UserAccountId, string? MyProduct, string? Receiver);
public record BuyRequest(int MemberId, int UserAccountId, string? MyProduct, double FiatAmount, string? Symbol, string? Token, string? From, string? Contract);
public record GiftRequest(int MemberId, int UserAccountId, int GiftCompanyId);

// Starting data (shopdata.json).
public record TokenData(string Network, string Contract, string Symbol, string Name, int Decimals);
public record BalanceData(string Contract, float Amount);
public record FiatData(string Symbol, double Rate, string BankName, string BankNo, string BankUser);
public record CategoryData(int CategoryId, string Name, string Image, string Desccription, int Country, bool Top);
public record ProductData(int ProductId, int CategoryId, string Name, string Price, double PriceUsd, string Image);
public record GiftCompanyData(int GiftCompanyId, string Name, string Price, double PriceUsd, float Point, string Image, string Country);

public record ShopData(Dictionary<string, string> Networks, Dictionary<string, double> Prices, List<TokenData> Tokens,
    List<BalanceData> OpeningBalances, float ReferralBonus, double P2pSpread, Dictionary<string, FiatData> P2pMethods,
    List<string> Words, List<CategoryData> Categories, List<ProductData> Products, List<GiftCompanyData> GiftCompanies)
{
    public static ShopData Load(string path) => JsonSerializer.Deserialize<ShopData>(File.ReadAllText(path))!;
}

// Stored state.
public class MemberRow
{
    public int MemberId { get; set; }
    public string? Username { get; set; }
    public string? SeedPhrases { get; set; }
    public int? ParentId { get; set; }
    public int? Status { get; set; }
    public DateTime? Created { get; set; }
    public string? Address { get; set; }
    public int UserAccountId { get; set; }
    internal string PasswordHash = "";
    internal float Bonus;
}
public record AccountRow(int UserAccountId, int MemberId, string Address, string PrivateKey, DateTime? Created);
public record Notification(int MemberId, string icon, string content, string title, string link, DateTime created);
public class GiftRow
{
    public int MyProductId { get; set; }
    public int ProductId { get; set; }
    public int MemberId { get; set; }
    public int UserAccountId { get; set; }
    public string Code { get; set; } = "";
    public string Info { get; set; } = "";
    public DateTime Created { get; set; }
    public int Status { get; set; }
    public string Name { get; set; } = "";
    public string Price { get; set; } = "";
    public float PriceUsd { get; set; }
    public string Image { get; set; } = "";
    public int TickUse { get; set; }
}
public record SendRow(int SendProductId, int MemberId, int UserAccountId, int Count, string Receiver, DateTime Created, List<ProductData> Products);
public record BuyRow(int BuyProductId, int MemberId, int UserAccountId, float Amount, int Status, DateTime Created, string Code, List<ProductData> Products);
public record P2pRow(int P2pComId, int MemberId, int UserAccountId, string? Symbol, string? FiatSymbol, int IsBuyType, double Amount, double FiatAmount,
    string? BankName, string? BankNo, string? BankUser, string? Notes, int Status, DateTime? Created, DateTime? Modified, DateTime? Complated,
    string? Hash, string? HashSell, string? BankContent);

public class Shop(ShopData data, string jwtSecret)
{
    public ShopData Data { get; } = data;
    readonly object gate = new();
    readonly List<MemberRow> members = new();
    readonly List<AccountRow> accounts = new();
    readonly Dictionary<string, float> ledger = new(StringComparer.OrdinalIgnoreCase);
    readonly List<Notification> notifications = new();
    readonly List<GiftRow> gifts = new();
    readonly List<SendRow> sends = new();
    readonly List<BuyRow> buys = new();
    readonly List<P2pRow> p2pOrders = new();
    readonly List<GiftRequest> giftRequests = new();
    int nextId = 1;

    static readonly Regex AddressPattern = new("^0x[0-9a-fA-F]{40}$");

    static string Hex(byte[] bytes) => Convert.ToHexString(bytes).ToLowerInvariant();
    static string Sha(string text) => Hex(SHA256.HashData(Encoding.UTF8.GetBytes(text)));
    /// <summary>The same private key always gives the same address.</summary>
    static string AddressOf(string privateKey) => "0x" + Sha(privateKey.Trim().ToLowerInvariant())[24..];
    static string NewKey() => "0x" + Hex(RandomNumberGenerator.GetBytes(32));
    static string NormalPhrase(string phrase) => string.Join(' ', phrase.Split(' ', StringSplitOptions.RemoveEmptyEntries)).ToLowerInvariant();
    static string Key(string address, string contract) => address + "|" + contract;
    static float ParseAmount(string? text) =>
        float.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out var value) ? value : 0;
    static IEnumerable<T> Page<T>(IEnumerable<T> rows, int pageIndex, int pageSize) =>
        rows.Skip((Math.Max(pageIndex, 1) - 1) * Math.Max(pageSize, 1)).Take(Math.Max(pageSize, 1));

    float Balance(string address, string contract) => ledger.TryGetValue(Key(address, contract), out var amount) ? amount : 0;
    void Move(string address, string contract, float delta) => ledger[Key(address, contract)] = Balance(address, contract) + delta;
    MemberRow? Member(int memberId) => members.FirstOrDefault(m => m.MemberId == memberId);
    TokenData? Token(string? contract) => Data.Tokens.FirstOrDefault(t => string.Equals(t.Contract, contract, StringComparison.OrdinalIgnoreCase));
    bool OwnsAddress(int memberId, string? address) =>
        accounts.Any(a => a.MemberId == memberId && string.Equals(a.Address, address, StringComparison.OrdinalIgnoreCase));
    void Notify(int memberId, string icon, string title, string content, string link) =>
        notifications.Add(new Notification(memberId, icon, content, title, link, DateTime.Now));

    AccountRow NewAccount(int memberId, string privateKey)
    {
        var account = new AccountRow(nextId++, memberId, AddressOf(privateKey), privateKey, DateTime.Now);
        // Each address seen for the first time gets the opening balances, so send, swap and buy can be tried.
        if (!accounts.Any(a => string.Equals(a.Address, account.Address, StringComparison.OrdinalIgnoreCase)))
        {
            foreach (var opening in Data.OpeningBalances) Move(account.Address, opening.Contract, opening.Amount);
        }
        accounts.Add(account);
        return account;
    }

    /// <summary>
    /// A token the app signed with HMAC-SHA256 and the shared secret, issued by "veltevikApp" for the
    /// member's address, not expired.
    /// </summary>
    bool ValidToken(string? token, int memberId)
    {
        var member = Member(memberId);
        var parts = token?.Split('.');
        if (member == null || parts is not { Length: 3 }) return false;
        try
        {
            var signature = HMACSHA256.HashData(Encoding.UTF8.GetBytes(jwtSecret), Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]));
            if (!CryptographicOperations.FixedTimeEquals(signature, Base64Url(parts[2]))) return false;
            using var payload = JsonDocument.Parse(Base64Url(parts[1]));
            var root = payload.RootElement;
            return root.GetProperty("iss").GetString() == "veltevikApp"
                && string.Equals(root.GetProperty("aud").GetString(), member.Address, StringComparison.OrdinalIgnoreCase)
                && DateTimeOffset.FromUnixTimeSeconds(root.GetProperty("exp").GetInt64()) > DateTimeOffset.UtcNow;
        }
        catch (Exception e) when (e is FormatException or KeyNotFoundException or JsonException or InvalidOperationException)
        {
            return false;
        }
    }

    static byte[] Base64Url(string text)
    {
        var s = text.Replace('-', '+').Replace('_', '/');
        return Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '='));
    }

    public MemberRow? Authenticate(LoginRequest r)
    {
        lock (gate)
        {
            return members.FirstOrDefault(m => string.Equals(m.Address, r.UserName, StringComparison.OrdinalIgnoreCase)
                && m.PasswordHash == Sha(r.Password ?? ""));
        }
    }

    /// <summary>
    /// Create (phrase null: a new 12-word phrase) or import (the member of that phrase, made when unseen).
    /// A non-empty sponsor must be the last 6 characters of a member's address, else MemberId -1.
    /// </summary>
    public MemberRow CreateWallet(WalletRequest r, string? phrase)
    {
        lock (gate)
        {
            MemberRow? sponsor = null;
            if (!string.IsNullOrEmpty(r.Sponsor))
            {
                sponsor = members.FirstOrDefault(m => m.Address!.EndsWith(r.Sponsor, StringComparison.OrdinalIgnoreCase) && r.Sponsor.Length == 6);
                if (sponsor == null) return new MemberRow { MemberId = -1 };
            }
            phrase = phrase == null
                ? string.Join(' ', Enumerable.Range(0, 12).Select(_ => Data.Words[RandomNumberGenerator.GetInt32(Data.Words.Count)]))
                : NormalPhrase(phrase);
            var member = members.FirstOrDefault(m => m.SeedPhrases == phrase);
            if (member == null)
            {
                member = new MemberRow { MemberId = nextId++, SeedPhrases = phrase, Status = 1, Created = DateTime.Now, ParentId = sponsor?.MemberId };
                member.Username = "Member " + member.MemberId;
                var main = NewAccount(member.MemberId, "0x" + Sha(phrase));
                member.Address = main.Address;
                member.UserAccountId = main.UserAccountId;
                members.Add(member);
                if (sponsor != null) member.Bonus = Data.ReferralBonus;
                Notify(member.MemberId, "wallet-outline", "Wallet created", "Your wallet " + member.Address + " is ready.", "");
            }
            member.PasswordHash = Sha(r.Password ?? "");
            return member;
        }
    }

    public List<object> MyRef(int memberId)
    {
        lock (gate)
        {
            return members.Where(m => m.ParentId == memberId)
                .Select(m => (object)new { m.Username, m.Address, Created = m.Created ?? DateTime.Now, BonusAmount = m.Bonus }).ToList();
        }
    }

    public AccountRow? AddAccount(int memberId, string? privateKey)
    {
        lock (gate)
        {
            if (Member(memberId) == null) return null;
            return NewAccount(memberId, string.IsNullOrWhiteSpace(privateKey) ? NewKey() : privateKey.Trim());
        }
    }

    public List<CategoryData> TopCategories(string country) =>
        Data.Categories.Where(c => c.Top && (!int.TryParse(country, out var id) || c.Country == 0 || c.Country == id)).ToList();

    public object Categories(CategoryRequest r)
    {
        var found = Data.Categories.Where(c => string.IsNullOrWhiteSpace(r.Search) || c.Name.Contains(r.Search.Trim(), StringComparison.OrdinalIgnoreCase)).ToList();
        return new { totalItem = found.Count, data = Page(found, r.PageIndex, r.PageSize) };
    }

    public object? ProductsOf(int categoryId)
    {
        var category = Data.Categories.FirstOrDefault(c => c.CategoryId == categoryId);
        return category == null ? null : new { Categories = category, Products = Data.Products.Where(p => p.CategoryId == categoryId) };
    }

    /// <summary>The posted assets, each with the ledger's amount for walletAddress.</summary>
    public List<JsonElement> Amounts(CurrencyRequest r)
    {
        lock (gate)
        {
            return (r.Asset ?? new()).Select(asset =>
            {
                var fields = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(asset.GetRawText())!;
                fields["Amount"] = JsonSerializer.SerializeToElement(Balance(r.walletAddress ?? "", fields["ContractAddress"].GetString() ?? ""));
                return JsonSerializer.SerializeToElement(fields);
            }).ToList();
        }
    }

    public object TokenInfo(TokenRequest r) =>
        Data.Tokens.FirstOrDefault(t => t.Network == r.IdNetworks && string.Equals(t.Contract, r.ContractAddress?.Trim(), StringComparison.OrdinalIgnoreCase))
            is { } t ? new { t.Symbol, t.Name, t.Decimals } : new { };

    public double? Price(string symbol) => Data.Prices.TryGetValue(symbol, out var price) ? price : null;

    static object Failed(string message) => new { IsSuccess = false, ErrorMessage = message };

    public object Send(SendRequest r)
    {
        lock (gate)
        {
            if (!ValidToken(r.Token, r.MemberId)) return Failed("Token is invalid");
            if (!OwnsAddress(r.MemberId, r.From)) return Failed("Sender is invalid");
            if (r.To == null || !AddressPattern.IsMatch(r.To)) return Failed("Address is invalid");
            var amount = ParseAmount(r.Amount);
            if (amount <= 0) return Failed("Amount is invalid");
            if (Balance(r.From!, r.Contract ?? "") < amount) return Failed("Account balance is insufficient");
            Move(r.From!, r.Contract!, -amount);
            Move(r.To, r.Contract!, amount);
            var hash = "0x" + Sha(r.From + r.To + r.Contract + amount + DateTime.UtcNow.Ticks + nextId++);
            var symbol = Token(r.Contract)?.Symbol ?? "token";
            Notify(r.MemberId, "arrow-forward-outline", "Token sent", $"You sent {amount} {symbol} to {r.To}.", "");
            return new { IsSuccess = true, Hash = hash };
        }
    }

    /// <summary>How much of the buy token the sell amount fetches at the data file's prices.</summary>
    double? Rate(string? sellContract, string? buyContract)
    {
        var sell = Token(sellContract);
        var buy = Token(buyContract);
        if (sell == null || buy == null || sell == buy || Price(sell.Symbol) is not { } sellPrice || Price(buy.Symbol) is not { } buyPrice) return null;
        return sellPrice / buyPrice;
    }

    public object Quote(QuoteRequest r)
    {
        if (Rate(r.SellContract, r.BuyContract) is not { } rate) return Failed("Tokens are not supported");
        var coinPrice = Data.Networks.TryGetValue(r.IdNetworks ?? "", out var coin) ? Price(coin) ?? 0 : 0;
        return new { IsSuccess = true, AmountOut = (decimal)(r.Amount * rate), CoinPrice = coinPrice };
    }

    public object Swap(SwapRequest r)
    {
        lock (gate)
        {
            if (!ValidToken(r.Token, r.MemberId)) return Failed("Token is invalid");
            if (!OwnsAddress(r.MemberId, r.Account)) return Failed("Account is invalid");
            if (Rate(r.SellContract, r.BuyContract) is not { } rate) return Failed("Tokens are not supported");
            var amount = ParseAmount(r.Amount);
            if (amount <= 0) return Failed("Amount is invalid");
            if (Balance(r.Account!, r.SellContract!) < amount) return Failed("Account balance is insufficient");
            Move(r.Account!, r.SellContract!, -amount);
            Move(r.Account!, r.BuyContract!, (float)(amount * rate));
            return new { IsSuccess = true, Hash = "0x" + Sha(r.Account + r.SellContract + r.BuyContract + amount + DateTime.UtcNow.Ticks + nextId++) };
        }
    }

    /// <summary>The token's price in the payment method's money, the shop's bank for a buy, and the fee coin's price.</summary>
    public object? P2pPrice(P2pPriceRequest r)
    {
        if (!Data.P2pMethods.TryGetValue(r.P2pPaymentMethod ?? "", out var fiat) || Price(r.Symbol ?? "") is not { } usd) return null;
        var price = usd * fiat.Rate * (r.isBuy ? 1 + Data.P2pSpread : 1 - Data.P2pSpread);
        return new
        {
            fiat.Symbol,
            Price = price,
            BankName = r.isBuy ? fiat.BankName : "",
            BankNo = r.isBuy ? fiat.BankNo : "",
            BankUser = r.isBuy ? fiat.BankUser : "",
            Fee = Price(r.TokenFee ?? "") ?? 0
        };
    }

    /// <summary>Records a pending order; a sell takes the tokens from the seller's address. 0 on failure.</summary>
    public int PostP2p(P2pRequest r)
    {
        lock (gate)
        {
            if (!ValidToken(r.Token, r.MemberId) || r.Amount <= 0) return 0;
            string? hashSell = null;
            if (r.IsBuyType != 1)
            {
                if (!OwnsAddress(r.MemberId, r.From) || Balance(r.From!, r.Contract ?? "") < r.Amount) return 0;
                Move(r.From!, r.Contract!, -(float)r.Amount);
                hashSell = "0x" + Sha(r.From + r.Contract + r.Amount + DateTime.UtcNow.Ticks);
            }
            var id = nextId++;
            p2pOrders.Add(new P2pRow(id, r.MemberId, r.UserAccountId, r.Symbol, r.FiatSymbol, r.IsBuyType, r.Amount, r.FiatAmount,
                r.BankName, r.BankNo, r.BankUser, "", 1, DateTime.Now, DateTime.Now, null, "", hashSell, "P2P" + id));
            Notify(r.MemberId, "swap-horizontal-outline", "P2P order", $"Your {(r.IsBuyType == 1 ? "buy" : "sell")} order of {r.Amount} {r.Symbol} is pending.", "p2pdetail/" + id);
            return id;
        }
    }

    public P2pRow? P2pOrder(int id)
    {
        lock (gate) return p2pOrders.FirstOrDefault(o => o.P2pComId == id);
    }

    public object MyP2p(PageRequest r)
    {
        lock (gate)
        {
            var mine = p2pOrders.Where(o => o.MemberId == r.MemberId && o.UserAccountId == r.UserAccountId).OrderByDescending(o => o.P2pComId).ToList();
            return new { totalItem = mine.Count, data = Page(mine, r.PageIndex, r.PageSize).ToList() };
        }
    }

    public object Notifications(PageRequest r)
    {
        lock (gate)
        {
            var mine = notifications.Where(n => n.MemberId == r.MemberId).OrderByDescending(n => n.created).ToList();
            return new { totalItem = mine.Count, data = Page(mine, r.PageIndex, r.PageSize).ToList() };
        }
    }

    public object MyGifts(PageRequest r)
    {
        lock (gate)
        {
            var mine = gifts.Where(g => g.UserAccountId == r.UserAccountId && g.Status == r.Status).OrderByDescending(g => g.MyProductId).ToList();
            return new { totalItem = mine.Count, data = Page(mine, r.PageIndex, r.PageSize).ToList() };
        }
    }

    public bool Mark(MarkRequest r)
    {
        lock (gate)
        {
            var gift = gifts.FirstOrDefault(g => g.MyProductId == r.MyProductId);
            if (gift != null) gift.TickUse = r.TickMarked;
            return gift != null;
        }
    }

    GiftRow NewGift(AccountRow owner, ProductData product, string code) => new()
    {
        MyProductId = nextId++, ProductId = product.ProductId, MemberId = owner.MemberId, UserAccountId = owner.UserAccountId, Code = code,
        Info = Data.Categories.FirstOrDefault(c => c.CategoryId == product.CategoryId)?.Desccription ?? "", Created = DateTime.Now, Status = 1,
        Name = product.Name, Price = product.Price, PriceUsd = (float)product.PriceUsd, Image = product.Image
    };

    /// <summary>Moves the sender's unused gifts to the account with the receiver's address; -1 when none has it.</summary>
    public int SendGifts(SendGiftRequest r)
    {
        lock (gate)
        {
            var receiver = accounts.LastOrDefault(a => string.Equals(a.Address, r.Receiver, StringComparison.OrdinalIgnoreCase));
            if (receiver == null) return -1;
            var ids = (r.MyProduct ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(s => int.TryParse(s, out var id) ? id : 0).ToHashSet();
            var moving = gifts.Where(g => ids.Contains(g.MyProductId) && g.UserAccountId == r.UserAccountId && g.Status == 1).ToList();
            if (moving.Count == 0) return 0;
            var products = new List<ProductData>();
            foreach (var gift in moving)
            {
                gift.Status = 2;
                var product = Data.Products.First(p => p.ProductId == gift.ProductId);
                products.Add(product);
                gifts.Add(NewGift(receiver, product, gift.Code));
            }
            var id = nextId++;
            sends.Add(new SendRow(id, r.MemberId, r.UserAccountId, moving.Count, receiver.Address, DateTime.Now, products));
            Notify(receiver.MemberId, "gift-outline", "Gift received", $"You received {moving.Count} gift(s).", "myproduct");
            return id;
        }
    }

    /// <summary>MyProduct is " id#amount id#amount": takes FiatAmount of the token and makes one gift per unit. 0 on failure.</summary>
    public int Buy(BuyRequest r)
    {
        lock (gate)
        {
            var owner = accounts.FirstOrDefault(a => a.UserAccountId == r.UserAccountId && a.MemberId == r.MemberId);
            if (!ValidToken(r.Token, r.MemberId) || owner == null || !OwnsAddress(r.MemberId, r.From) || r.FiatAmount <= 0) return 0;
            var lines = new List<(ProductData Product, int Count)>();
            foreach (var item in (r.MyProduct ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = item.Split('#');
                var product = Data.Products.FirstOrDefault(p => parts.Length == 2 && int.TryParse(parts[0], out var id) && p.ProductId == id);
                if (product == null || !int.TryParse(parts[1], out var count) || count <= 0) return 0;
                lines.Add((product, count));
            }
            var amount = (float)r.FiatAmount;
            if (lines.Count == 0 || Balance(r.From!, r.Contract ?? "") < amount) return 0;
            Move(r.From!, r.Contract!, -amount);
            var bought = new List<ProductData>();
            foreach (var (product, count) in lines)
            {
                for (var i = 0; i < count; i++)
                {
                    gifts.Add(NewGift(owner, product, Hex(RandomNumberGenerator.GetBytes(6)).ToUpperInvariant()));
                    bought.Add(product);
                }
            }
            var buyId = nextId++;
            buys.Add(new BuyRow(buyId, r.MemberId, r.UserAccountId, amount, 1, DateTime.Now, "B" + Hex(RandomNumberGenerator.GetBytes(4)).ToUpperInvariant(), bought));
            Notify(r.MemberId, "cart-outline", "Gifts bought", $"You bought {bought.Count} gift(s) for {amount} {r.Symbol}.", "buydetail/" + buyId);
            return buyId;
        }
    }

    public object SendHistory(PageRequest r)
    {
        lock (gate)
        {
            var mine = sends.Where(s => s.MemberId == r.MemberId && s.UserAccountId == r.UserAccountId).OrderByDescending(s => s.SendProductId).ToList();
            return new { totalItem = mine.Count, data = Page(mine, r.PageIndex, r.PageSize).Select(s => new { s.SendProductId, s.Count, s.Receiver, s.Created }) };
        }
    }

    public object? SendDetail(int id)
    {
        lock (gate)
        {
            return sends.FirstOrDefault(s => s.SendProductId == id) is { } s ? new { s.Receiver, s.Created, data = s.Products } : null;
        }
    }

    public object BuyHistory(PageRequest r)
    {
        lock (gate)
        {
            var mine = buys.Where(b => b.MemberId == r.MemberId && b.UserAccountId == r.UserAccountId).OrderByDescending(b => b.BuyProductId).ToList();
            return new { totalItem = mine.Count, data = Page(mine, r.PageIndex, r.PageSize).Select(b => new { b.BuyProductId, b.Amount, b.Status, b.Created, b.Code }) };
        }
    }

    public object? BuyDetail(int id)
    {
        lock (gate)
        {
            return buys.FirstOrDefault(b => b.BuyProductId == id) is { } b ? new { b.Amount, b.Status, b.Created, b.Code, data = b.Products } : null;
        }
    }

    public int RequestGift(GiftRequest r)
    {
        lock (gate)
        {
            if (Member(r.MemberId) == null || Data.GiftCompanies.All(g => g.GiftCompanyId != r.GiftCompanyId)) return 0;
            giftRequests.Add(r);
            return nextId++;
        }
    }
}
