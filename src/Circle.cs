/*
 * Keeps a circle whose center is stored as an offset from its owner; updatePosition turns that
 * offset into a world center, and both Intersects overloads test against that world center.
 */
using Microsoft.Xna.Framework;
namespace SaveAmerica
{
    public class Circle
    {
        Vector2 center;
        Vector2 worldCenter;
        float radius;

        public Circle(float x, float y, float length)
        {
            center.X=x;
            center.Y = y;
            radius = length;
            worldCenter = center;
        }

        public Vector2 Center
        {
            get { return worldCenter; }
        }
        public float Radius
        {
            get { return radius; }
            set { radius = value; }
        }
        public void updatePosition(Vector2 position)
        {
            // Until this is first called, the world center equals the raw offset; for example,
            // offset (10,0) on an owner at (100,50) gives (110,50).
            worldCenter = position + center;
        }

        public bool Intersects(Vector2 otherCenter)
        {
            if (Vector2.Distance(Center, otherCenter) < Radius) return true;
            return false;
        }
        public bool Intersects(Circle otherCircle)
        {
            // The test is strictly less-than, so circles that only touch do not intersect.
            if (Vector2.Distance(Center, otherCircle.Center) < Radius + otherCircle.Radius) return true;
            return false;
        }
    }
}
