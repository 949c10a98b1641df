/*
 * Lists the products of one category, chosen by the route, and lets a signed-in user add them to a
 * shared cart. OnInitialized starts GetProductByCategories without awaiting it and enables the
 * cart buttons only when Setting.UserBasicDetail has a positive UserID. The load fills Products
 * and Category, and turns the category description into a MarkupString for the detail modal.
 * AddCart works on a JSON copy of Setting.userCart: it raises the product's quantity or appends
 * it, recomputes the totals, puts the copy back into Setting, writes it to SecureStorage under
 * "userCart" and raises EventService's main-layout update. BuildRenderTree draws a header whose
 * category tile opens a Bootstrap modal, a grid of product cards from AddProductCard, and the
 * modal itself.
 */
using VelteVik.Model;
using VelteVik.Servies;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;

namespace VelteVik.Components.Pages
{
    [Layout(typeof(VelteVik.Components.Layout.MainLayout))]
    [Route("/productlist/{categoryId}")]
    public class ProductList : ComponentBase
    {
        [Inject] private EventService EventService { get; set; }
        [Inject] private IAppServices AppService { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private NavigationManager NavManager { get; set; }

        /// <summary>
        /// The buttons start disabled. OnInitialized enables them once, so a sign-in while this
        /// page is open does not enable them until the page is created again.
        /// </summary>
        private bool isDisableCart = true;
        /// <summary>
        /// Stays null until a successful load; until then the grid renders no cards.
        /// </summary>
        private List<Product> Products;
        private Category? Category;

        /// <summary>
        /// Default is an empty markup string, so the modal body is empty until a category with a
        /// description has loaded.
        /// </summary>
        private MarkupString markupString;

        protected override void OnInitialized()
        {
            // This method runs synchronously only until its first await, so the user check below
            // runs before the products arrive.
            GetProductByCategories();
            if (Setting.UserBasicDetail != null && Setting.UserBasicDetail.UserID > 0)
            {
                isDisableCart = false;
            }
        }

        [Parameter]
        public string CategoryId { get; set; }

        private async void GetProductByCategories()
        {
            if (CategoryId != null)
            {
                LockUI();
                ProductByCategoriesResponse apiResponse;
                try
                {
                    // A CategoryId that is not a decimal integer makes int.Parse throw, and the
                    // error is reported as a failed download.
                    apiResponse = await AppService.GetProductByCategories(int.Parse(CategoryId));
                }
                catch (Exception)
                {
                    UnLockUI();
                    await JSRuntime.InvokeVoidAsync("ShowMsg", "Downloading data failed. Please try again");
                    return;
                }

                // If Data or Products is null, nothing is assigned and no message is shown; only
                // the lock is released.
                if (apiResponse.IsSuccess && apiResponse.Data != null)
                {
                    if (apiResponse.Data.Products != null)
                    {
                        Products = apiResponse.Data.Products;
                        // Category may be assigned null here; markupString is then left unchanged.
                        Category = apiResponse.Data.Categories;

                        if (Category != null)
                        {
                            string contents = Category.Desccription ?? "";
                            // Wrapping the description in MarkupString makes the renderer insert
                            // it into the modal as raw HTML rather than encoded text; a null
                            // description becomes an empty string.
                            markupString = new MarkupString(contents);
                        }

                        StateHasChanged();
                    }
                }

                UnLockUI();
            }
        }

        private void AddCart(Product item)
        {
            // The session is checked again at click time, in addition to the disabled state on the
            // button.
            if (Setting.UserBasicDetail != null && Setting.UserBasicDetail.UserID > 0)
            {
                if (Products != null)
                {
                    // Creates an empty cart with a zero count the first time anything is added.
                    if (Setting.userCart == null)
                    {
                        Setting.userCart = new UserCart();
                        Setting.userCart.products = new List<ProductCart>();
                        Setting.userCart.Numbers = 0;
                    }

                    // Serializing and deserializing with Newtonsoft builds new cart and item
                    // objects. The loop below changes only this copy, and Setting.userCart is
                    // replaced as a whole at the end.
                    string productJson = JsonConvert.SerializeObject(Setting.userCart);

                    UserCart userCart = JsonConvert.DeserializeObject<UserCart>(productJson);

                    if (userCart != null && userCart.products != null)
                    {
                        List<ProductCart> products = userCart.products;
                        List<ProductCart> newProducts = new List<ProductCart>();
                        bool IsNew = true;
                        int v = products.Count;
                        double Total = 0;
                        // Rebuilds the item list and recomputes Total from scratch as the sum of
                        // PriceUsd * amount. For example, a cart holding item A at 5 USD with
                        // amount 2 becomes amount 3 when A is added again, giving a Total of 15.
                        for (int i = 0; i < v; i++)
                        {
                            ProductCart p = products[i];

                            // Each entry whose ProductId matches is incremented, and IsNew becomes
                            // false, so no new entry is appended.
                            if (p.ProductId == item.ProductId)
                            {
                                p.amount = p.amount + 1;
                                IsNew = false;
                            }

                            Total = Total + (p.PriceUsd * p.amount);
                            newProducts.Add(p);
                        }

                        if (IsNew)
                        {
                            // A product not found in the loaded list adds nothing, but the cart is
                            // still saved and the confirmation still shows.
                            Product? pro = Products.FirstOrDefault(x => x.ProductId == item.ProductId);

                            if (pro != null)
                            {
                                ProductCart productCart = new ProductCart();
                                productCart.ProductId = pro.ProductId;
                                productCart.Image = pro.Image;
                                productCart.Name = pro.Name;
                                productCart.Price = pro.Price;
                                productCart.PriceUsd = pro.PriceUsd;
                                productCart.amount = 1;
                                newProducts.Add(productCart);
                                // Numbers grows only when a new entry is appended, so it counts
                                // distinct products rather than units. Adding A twice leaves
                                // Numbers at 1 with amount 2.
                                userCart.Numbers = userCart.Numbers + 1;
                                Total = Total + pro.PriceUsd;
                            }
                        }

                        userCart.products = newProducts;
                        userCart.Totals = Total;
                        // FreePoint is 2% of the new total; a Total of 15 gives 0.3.
                        userCart.FreePoint = (Total * 0.02);

                        Setting.userCart = userCart;
                        productJson = JsonConvert.SerializeObject(Setting.userCart);

                        // The storage write is not awaited, so the message, the layout update and
                        // the re-render happen before it completes.
                        SecureStorage.SetAsync("userCart", productJson);
                        JSRuntime.InvokeVoidAsync("ShowMsg", "The product has been added to the shopping cart.");
                        EventService.RaiseUpdateMainLayoutRequest();
                        StateHasChanged();
                    }
                }
            }
        }

        private void LockUI()
        {
            JSRuntime.InvokeVoidAsync("LockUI");
        }

        private void UnLockUI()
        {
            JSRuntime.InvokeVoidAsync("UnLockUI");
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "section mt-top");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "extraHeader");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "search-form-product");
            builder.AddAttribute(6, "style", "width:100%");
            // The back link always leads to /gift, whichever category is shown.
            builder.AddMarkupContent(7, "<a href=\"/gift\"><ion-icon name=\"arrow-back-outline\" class=\"create-wallet-header-icon\"></ion-icon></a>");

            // The tile appears only after a category has loaded. Its data-bs-target must match the
            // modal id set further down for Bootstrap to open the modal.
            if (Category != null)
            {
                builder.OpenElement(8, "div");
                builder.AddAttribute(9, "class", "transactions");
                builder.AddAttribute(10, "style", "width:100%");
                builder.OpenElement(11, "a");
                builder.AddAttribute(12, "class", "item");
                builder.AddAttribute(13, "data-bs-toggle", "modal");
                builder.AddAttribute(14, "data-bs-target", "#ModalCategoryDetail");
                builder.OpenElement(15, "div");
                builder.AddAttribute(16, "class", "detail");
                builder.OpenElement(17, "img");
                builder.AddAttribute(18, "src", Category.Image);
                builder.AddAttribute(19, "alt", "img");
                builder.AddAttribute(20, "class", "image-block imaged w48");
                builder.CloseElement();
                builder.OpenElement(21, "div");
                builder.OpenElement(22, "strong");
                builder.AddContent(23, Category.Name);
                builder.CloseElement();
                builder.AddMarkupContent(24, "\n<p><ion-icon name=\"information-circle-outline\"></ion-icon> Detail\n</p>");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }

            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(25, "div");
            builder.AddAttribute(26, "class", "mt-top-2");
            builder.OpenElement(27, "div");
            builder.AddAttribute(28, "class", "transactions");
            builder.OpenElement(29, "div");
            builder.AddAttribute(30, "class", "row");

            if (Products != null)
            {
                foreach (Product item in Products)
                {
                    // Every card uses sequence 31; the region inside AddProductCard keeps each
                    // card's inner numbers separate.
                    AddProductCard(builder, 31, item);
                }
            }

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(32, "div");
            builder.AddAttribute(33, "class", "modal fade action-sheet");
            // This id is what the category tile's data-bs-target points at.
            builder.AddAttribute(34, "id", "ModalCategoryDetail");
            builder.AddAttribute(35, "tabindex", "-1");
            builder.AddAttribute(36, "role", "dialog");
            builder.OpenElement(37, "div");
            builder.AddAttribute(38, "class", "modal-dialog");
            builder.AddAttribute(39, "role", "document");
            builder.OpenElement(40, "div");
            builder.AddAttribute(41, "class", "modal-content");

            builder.OpenElement(42, "div");
            builder.AddAttribute(43, "class", "modal-header");
            if (Category != null)
            {
                builder.OpenElement(44, "h5");
                builder.AddAttribute(45, "class", "modal-title");
                builder.AddContent(46, Category.Name);
                builder.CloseElement();
            }
            builder.AddMarkupContent(47, "<a class=\"closeModel\" data-bs-dismiss=\"modal\"><ion-icon name=\"close\" class=\"close-icon\"></ion-icon></a>");
            builder.CloseElement();

            builder.OpenElement(48, "div");
            builder.AddAttribute(49, "class", "modal-body");
            builder.OpenElement(50, "div");
            builder.AddAttribute(51, "class", "mt-2 full-height-60");
            builder.OpenElement(52, "p");
            // Adding a MarkupString through AddContent renders it as HTML, not text.
            builder.AddContent(53, markupString);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private void AddProductCard(RenderTreeBuilder builder, int sequence, Product item)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "col-6 mt-2");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "card card-with-icon");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "card-body text-center");

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "card-icon mb-2");
            builder.OpenElement(8, "img");
            builder.AddAttribute(9, "src", item.Image);
            builder.AddAttribute(10, "alt", "img");
            builder.AddAttribute(11, "class", "imaged w-100");
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(12, "h3");
            builder.AddAttribute(13, "class", "card-titlde mb-1");
            builder.AddContent(14, item.Name);
            builder.CloseElement();

            builder.OpenElement(15, "p");
            // Price is rendered as given, while PriceUsd is formatted with N2 and the fixed suffix
            // " USD".
            builder.AddContent(16, item.Price);
            builder.CloseElement();

            builder.OpenElement(17, "p");
            builder.AddContent(18, string.Format("{0:N2}", item.PriceUsd));
            builder.AddContent(19, " USD");
            builder.CloseElement();

            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "row");
            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "class", "col");
            builder.OpenElement(24, "button");
            builder.AddAttribute(25, "class", "btn btn-block btn-warning");
            // The lambda captures this card's item, so each button adds its own product.
            builder.AddAttribute(26, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => AddCart(item)));
            // Blazor leaves out a boolean attribute whose value is false, so the button is enabled
            // only when isDisableCart is false.
            builder.AddAttribute(27, "disabled", isDisableCart);
            builder.AddMarkupContent(28, "<ion-icon name=\"cart\"></ion-icon>\nAdd to Cart\n");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }
    }
}
