/*
 * A shared 2D camera. Position is the top-left corner of the visible area in world coordinates,
 * and its setter keeps it inside WorldRectangle. Transform turns world coordinates into screen
 * coordinates by subtracting that position.
 */
using Microsoft.Xna.Framework;

namespace SaveAmerica
{
    public static class Camera
    {
        private static Vector2 position = Vector2.Zero;
        private static Vector2 viewPortSize = new Vector2(1280, 720);
        private static Rectangle privateViewPortSize = new Rectangle(0, 0, 1280, 720);
        private static Rectangle worldRectangle = new Rectangle(0, 0, 1280, 720);


        public static Vector2 Position
        { 
            set
            { 
                // Clamped so the view never shows past the world edge. With the default 1280×720
                // world and viewport, both ranges are 0 to 0, so the camera stays at the origin
                // until the world is made larger.
                position = new Vector2(MathHelper.Clamp(value.X, WorldRectangle.X, WorldRectangle.Width - ViewPortWidth),
                                        MathHelper.Clamp(value.Y, WorldRectangle.Y, WorldRectangle.Height - ViewPortHeight));
            } 
            get 
            { 
                return position; 
            } 
        }

        public static Rectangle WorldRectangle
        {
            get { return worldRectangle; }
            set { worldRectangle = value; }
        }

        public static Rectangle ViewPortSize { get { return privateViewPortSize; } } 
        public static int ViewPortWidth
        {
            set { viewPortSize.X = value; }
            get { return (int)viewPortSize.X; }
        }

        public static int ViewPortHeight
        {
            set { viewPortSize.Y = value; }
            get { return (int)viewPortSize.Y; }
        }

        public static Rectangle ViewPort
        {
            get  { return new Rectangle((int)Position.X, (int)Position.Y, ViewPortWidth, ViewPortHeight); } 
        }

        public static void Move(Vector2 offset)
        {
            // Goes through the Position setter, so moves are clamped as well.
            Position += offset;
        }

        public static bool ObjectIsVisible(Rectangle bounds)
        {
            return ViewPort.Intersects(bounds);
        }

        public static Vector2 Transform(Vector2 point)
        {
            return point - position;
        }

        public static Rectangle Transform(Rectangle rectangle, float? distance)
        {
            // The distance factor scales the camera offset for parallax. With position.X at 200
            // and distance 0.5, the rectangle shifts 100 pixels instead of 200.
            if (distance.HasValue)
                return new Rectangle(rectangle.Left - (int)(position.X * distance), rectangle.Top - (int)(position.Y * distance), rectangle.Width, rectangle.Height);
            return new Rectangle(rectangle.Left - (int)position.X, rectangle.Top - (int)position.Y, rectangle.Width, rectangle.Height);
        }
    }
}
