using Microsoft.Xna.Framework;

namespace GOOD
{
    /// <summary>
    /// Distance between the two Humans
    /// </summary>
    public class DistanceBetweenHuman
    {
        #region properties
        /// <summary>
        /// Distance on X Coordinate from Human0 to Human1
        /// </summary>
        public double DistanceX01 { get; set; }
        /// <summary>
        /// Distance on X Coordinate from Human1 to Human0
        /// </summary>
        public double DistanceX10 { get; set; }
        /// <summary>
        /// Distance on Y Coordinate from Human0 to Human1
        /// </summary>
        public double DistanceY01 { get; set; }
        /// <summary>
        /// Distance on Y Coordinate from Human1 to Human0
        /// </summary>
        public double DistanceY10 { get; set; }
        /// <summary>
        /// Distance between Humans
        /// </summary>
        public double DistanceT { get; set; }
        #endregion
        /// <summary>
        /// Calculates the distance between the two Humans and saves the information about it in the properties
        /// </summary>
        /// <param name="h0">reference to Human0</param>
        /// <param name="h1">reference to Human1</param>
        public DistanceBetweenHuman(Human h0, Human h1)
        {
            // Each 01 value is the negation of its 10 partner. These pairs use the top-left
            // Position, while DistanceT uses Center.
            DistanceX01 = h0.Position.X - h1.Position.X;
            DistanceX10 = h1.Position.X - h0.Position.X;
            DistanceY01 = h0.Position.Y - h1.Position.Y;
            DistanceY10 = h1.Position.Y - h0.Position.Y;
            // This is the Euclidean distance between the centres. For example, centres (0,0) and
            // (60,80) give 100, which is above GameEngine's 80-pixel split threshold.
            DistanceT = Vector2.Distance(h0.Center, h1.Center);
        }
    }
}
