/*
 * Reference to a settle style by code, used by orders and settlements.
 */
using System;

namespace LanvoBex.TPlus.Entity
{
    public class SettleStyleDTO
    {
        public String Code { get; set; }
    }
}
