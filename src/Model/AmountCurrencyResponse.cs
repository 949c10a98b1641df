/*
 * Result of LoadCurrency; Asset is filled and IsSuccess set only when the request returned a
 * success status.
 */
using System.Collections.Generic;

namespace VelteVik.Model
{
    public class AmountCurrencyResponse
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
        public List<Asset> Asset { get; set; }
    }
}
