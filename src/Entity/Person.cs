/*
 * Describes a staff member with contact details, a position, a department and a salesman flag; the
 * birthday is kept as a string.
 */
using System;

namespace LanvoBex.TPlus.Entity
{
    public class Person 
    {
        public String Code { get; set; }

        public String Name { get; set; }

        public String MobilePhoneNo { get; set; }

        public PositionDTO Position { get; set; }

        public bool IsSalesMan { get; set; }

        public String BirthDay { get; set; }

        public DepartmentDTO Department { get; set; }


    }
}
