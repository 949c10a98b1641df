/*
 * Holds one page of P2pComData records with a totalItem count.
 */
using System.Collections.Generic;

namespace VelteVik.Model
{
   public class GetMyP2pComRespone
    {
        public int totalItem { get; set; }

        public List<P2pComData> data { get; set; }
    }
}
