/*
 * Reference to a department by code and name; partners, people and voucher headers all use it.
 */
using System;

namespace LanvoBex.TPlus.Entity
{
   public class DepartmentDTO
    {
        public String Code { get; set; }
        public String Name { get; set; }
    }
}
