using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;

namespace SaveAmerica
{
    class Missile
    {
        #region Fields

        public string TargetCountry;
        public List<Vector2> Route;
        public Vector2 FinalWaypoint;
        public Vector2 PreviousLocation;
        public int waypoint = 0;

        public Vector2 drawLocation = new Vector2(0, 0);
        public float Rotation = (float)Math.Atan2(-1, 0);
        public float targetRotation = 0;

        public float Speed = 3;

        public Vector2 Center;

        public Vector2 Location = new Vector2(0, 0);
        public Vector2[] location = new Vector2[3];

        public bool BlowUp = false;

        public Vector2 Destination;
        public Vector2 Direction;

        public bool LastPoint = false;

        public Animation animation;
        public Animation startAnimation;
        public Animation endAnimation;
        public AnimationPlayer player;
        #endregion

        #region Load And Unload

        public Texture2D texture;

        public Missile(List<Vector2> route, string target, int startloc, int spd, Vector2 lastpoint)
        {
            location[0] = new Vector2(297, 288);
            location[1] = new Vector2(248, 282);
            location[2] = new Vector2(150, 270);

            Location = location[startloc];

            Route = route;
            TargetCountry = target;
            LoadContent();

            Speed = spd;
            FinalWaypoint = lastpoint;
        }
        public void LoadContent()
        {
            texture = Game1.Loader.Content.Load<Texture2D>("RocketSprite");
            animation = new Animation(texture, 0.1f, true);
            startAnimation = new Animation(Game1.Loader.Content.Load<Texture2D>("RocketSmalltoBig"), 0.04f, false);
            endAnimation = new Animation(Game1.Loader.Content.Load<Texture2D>("RocketBigtoSmall"), 0.04f, false);
            player.PlayAnimation(startAnimation);
        }
        #endregion

        #region Update and Draw

        public void Update()
        {
            #region Route Stuff

            if (!(waypoint < Route.Count))
            {
                LastPoint = true;
                waypoint = 0;
            }

            #endregion
            #region Animation
            if (player.Animation == startAnimation)
                if (player.FrameIndex >= (startAnimation.FrameCount - 1))
                    player.PlayAnimation(animation);

            if (LastPoint)
            {
                double distance = Math.Sqrt((FinalWaypoint.X - Location.X) * (FinalWaypoint.X - Location.X) + (FinalWaypoint.Y - Location.Y) * (FinalWaypoint.Y - Location.Y));
                // Pixels a second, at 0.0167 s an update.
                double speed = Speed / 0.0167f;
                float distancetotime = (float)(distance / speed);

                if (distancetotime <= (0.05f * endAnimation.FrameCount)) player.PlayAnimation(endAnimation);
            }
            #endregion
            #region Movement

            PreviousLocation = Location;
            if (LastPoint)
                Destination = FinalWaypoint;
            else
                Destination = Route[waypoint];

            Direction = Destination - Location;
            Direction.Normalize();
            Location += Direction * Speed;

            if ((Destination.X - Location.X > -3) && (Destination.X - Location.X < 3))
                if ((Destination.Y - Location.Y > - 3) && (Destination.Y - Location.Y < 3))
                if (LastPoint)
                        BlowUp = true;
                    else                        
                        waypoint++;
  
            #endregion
            #region Rotational Correctness

            targetRotation = (float)Math.Atan2(Location.Y - PreviousLocation.Y, Location.X - PreviousLocation.X);

            if (Math.Abs(MathHelper.WrapAngle(targetRotation - Rotation)) >= 0.06)
            {
                if (MathHelper.WrapAngle(targetRotation - Rotation) > 0)
                    Rotation += 0.06f;
                else
                    Rotation += -0.06f;
            }
            #endregion
        }

        public void Draw(GameTime gameTime)
        {
            drawLocation = new Vector2(Location.X - 50, Location.Y - 70);
            Center = new Vector2(50, 50);
            player.Draw(gameTime, new Rectangle((int)Location.X, (int)Location.Y, animation.FrameHeight, animation.FrameWidth), SpriteEffects.None, 0.015f, Rotation, Center);
        }
        #endregion
    }
    class MovieHandler
    {
        public MovieHandler()
        {
        }

    }
}
