/*
 * Rectangle given by X, Y, Width and Height; IsEmpty holds only when all four are exactly zero.
 */
namespace Alea.Shared.Model.Scoring
{
    public class Box
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        public bool IsEmpty =>
            X == 0 &&
            Y == 0 &&
            Width == 0 &&
            Height == 0;
    }
}
