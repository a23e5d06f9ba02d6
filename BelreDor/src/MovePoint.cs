/*
 * Holds a mutable pair of integer coordinates, x and y, both starting at zero.
 */
namespace BelreDor
{
    class MovePoint
    {
        public int x { get; set; }
        public int y { get; set; }
    }
}
