/*
 * Tile kinds; their declared order drives the click cycle.
 */
namespace BlitzkriegFrontline
{
    public enum TileType
    {
        Empty,
        Cork,
        Wood,
        Hole,
        PlayerTank,
        EnemyTank
    }
}
