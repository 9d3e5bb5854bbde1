/*
 * Flies one delivery plane along a route of waypoints and then to a separate final point, leaving
 * smoke puffs and marking itself for removal on arrival. The constructor picks the sprite from
 * DeliveryType. Each Update call moves the plane by CurrentGameInfo.PlaneSpeed pixels toward its
 * current target, advancing once within 3 pixels. It then turns the sprite gradually toward the
 * direction it actually moved, and Draw renders it at Location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using SaveAmerica;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace SaveAmerica
{
    class Plane
    {
        public int waypoint = 0;
        public float Rotation = 0; //current rotation
        public float targetRotation = 0;
        public Vector2 Location = new Vector2(0, 0);
        public Vector2 startloc = new Vector2(335, 259);
        public Vector2 drawLocation;
        public Vector2 Center;
        public Vector2 Destination, Direction;
        public Texture2D[] texture = new Texture2D[3];
        public Animation animation;
        public AnimationPlayer player;
        public string TargetCountry;
        public bool dropLoad = false;
        public List<Vector2> Route;
        public bool LastPoint = false; //is the next stop the final destination?
        public Vector2 PreviousLocation;
        public Vector2 FinalWaypoint;
        public bool destroyPlane = false;
        public int DeliveryType;
        public Smoke smoke;
        public Smoke smoke2;
        int Updates = 0;
        public bool AddSmoke = false;
        /// <summary>
        /// DeliveryType indexes the three-texture array, so it must be 0, 1 or 2; every plane
        /// starts at startloc.
        /// </summary>
        public Plane(List<Vector2> route, string target, Vector2 lastpoint, int type)
        {
            Location = startloc;
            Route = route;
            TargetCountry = target;
            DeliveryType = type;
            LoadContent();
            FinalWaypoint = lastpoint;
            
        }
        public void LoadContent()
        {
            texture[2] = Game1.Loader.Content.Load<Texture2D>("planepolice");
            texture[1] = Game1.Loader.Content.Load<Texture2D>("planeaid");
            texture[0] = Game1.Loader.Content.Load<Texture2D>("hotdogplane");

            animation = new Animation(texture[DeliveryType], 0.1f, true);


        }
        public void Update()
        {
            Updates++;
            // Fires on updates 1, 8, 15 and so on. It places two puffs 25 pixels from the plane,
            // one on each side of its heading. AddSmoke is set here but never cleared in this
            // class.
            if (Updates % 7 == 1)
            {
                AddSmoke = true;
                float angle = Rotation - MathHelper.PiOver2;
                Vector2 location = new Vector2(1, (float)Math.Tan(angle));
                if (location.Y != 0)
                    location.Normalize();
                smoke = new Smoke(new Vector2(Location.X + location.X * 25, Location.Y + location.Y * 25), 0.06f);
                angle = Rotation + MathHelper.PiOver2;
                location = new Vector2(-1, -(float)Math.Tan(angle));
                if (location.Y != 0)
                    location.Normalize();
                smoke2 = new Smoke(new Vector2(Location.X + location.X * 25, Location.Y + location.Y * 25), 0.06f);
            }
            
            // Once the index passes the last route entry, the plane switches to the final leg and
            // raises dropLoad. An empty route goes straight there.
            if (waypoint >= Route.Count)
            {

                dropLoad = true;
                LastPoint = true;
                waypoint = 0;
            }
            player.PlayAnimation(animation);
            PreviousLocation = Location;
            if (LastPoint)
                Destination = FinalWaypoint;
            else
                Destination = Route[waypoint];

            // Normalising makes each step exactly PlaneSpeed pixels long, whatever the distance
            // left.
            Direction = Destination - Location;
            Direction.Normalize();
            Location += Direction * CurrentGameInfo.PlaneSpeed;
            
            
            // Arrival means being within 3 pixels on both axes (exclusive). Reaching the final
            // point sets destroyPlane; otherwise the plane moves on to the next waypoint.
            if (Destination.X - Location.X > -3 && Destination.X - Location.X < 3)
                if (Destination.Y - Location.Y > -3 && Destination.Y - Location.Y < 3)
                {
                    if (LastPoint)
                    {
                        destroyPlane = true;

                    }
                    else
                        waypoint++;
                }
            // The heading comes from the actual movement in this update, not from the destination.
            targetRotation = (float)Math.Atan2(Location.Y-PreviousLocation.Y, Location.X-PreviousLocation.X);


            // The plane turns 0.06 rad per update toward its heading, the short way round.
            if (Math.Abs(MathHelper.WrapAngle(targetRotation - Rotation)) >= 0.06)
            {
                if (MathHelper.WrapAngle(targetRotation - Rotation) > 0)
                    Rotation += 0.06f;
                else
                    Rotation += -0.06f;
            }
            
            
        }
        public void Draw(GameTime gameTime)
        {
            drawLocation = new Vector2(Location.X - 35, Location.Y - 34);
            Center = new Vector2(35.5f, 34.5f);
            player.Draw(gameTime, new Rectangle((int)Location.X, (int)Location.Y, animation.FrameHeight, animation.FrameWidth), SpriteEffects.None, 0.015f, Rotation, Center);
        }
    }
}
