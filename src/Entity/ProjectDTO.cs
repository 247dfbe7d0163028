/*
 * Reference to a project by code only, used on order and receipt lines.
 */
using System;

namespace LanvoBex.TPlus.Entity
{
    public class ProjectDTO
    {
        public String Code { get; set; }
    }
}
