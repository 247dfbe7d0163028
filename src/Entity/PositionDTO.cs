/*
 * Reference to a position by Id, not by a Code as its neighbours are.
 */
namespace LanvoBex.TPlus.Entity
{
    public class PositionDTO
    {
        public string Id { get; set; }
    }
}
