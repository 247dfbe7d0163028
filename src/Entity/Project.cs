/*
 * Describes a project by code and name, with idClass held as a string.
 */
using System;

namespace LanvoBex.TPlus.Entity
{
    public class Project
    {
        public String Code { get; set; }
        public String Name { get; set; }
        public String  idClass { get; set; }
    }
}
