/*
 * Mining state: a list of ints, the last mining time and a float point total for the user.
 */
using System;
using System.Collections.Generic;

namespace VelteVik.Model
{
    public class MiningUserStore
    {
        public List<int> data { get; set; }
        public DateTime LastMining { get; set; }
        public float UserPoint { get; set; }   
    }



}
