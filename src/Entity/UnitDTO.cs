/*
 * Reference to a unit by code and name, used for every unit role on items and lines.
 */
using System;

namespace LanvoBex.TPlus.Entity
{
    public class UnitDTO
    {
        public String Code { get; set; }
        public String Name { get; set; }
    }
}
