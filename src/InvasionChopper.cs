/*
 * Moves one chopper from a fixed start point through its route waypoints at PlaneSpeed. On passing
 * the last route point it hovers in place and plays ropes down, hover with gunfire and troop drop,
 * and ropes up. It then flies to FinalWaypoint and raises destroyChopper on arrival. The caller
 * drives it with Update and Draw each frame and reads the public flags, such as AddSmoke with
 * smoke and destroyChopper, to react.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace SaveAmerica
{
    internal class InvasionChopper
    {
        public Animation ChopperFly, RopesGoDown, RopesGoUp, RopesHover;
        public string TargetCountry;
        public List<Vector2> Route;
        public Vector2 FinalWaypoint;
        public Vector2 Location;
        public Vector2 drawLocation;
        public Vector2 Destination;
        public Vector2 Direction;
        public AnimationPlayer player;
        public int waypoint = 0;

        /// <summary>
        /// Every chopper starts here, whatever its route.
        /// </summary>
        public Vector2 startLoc = new Vector2(235, 271);

        public bool Invading = false;
        public bool appliedInvasionEffects = false;
        public bool droppedSmoke = false;
        public bool droppedRopes = false;
        public int troopsUpdateCounter = 0;
        public int troopsCount = 0;
        public bool droppedTroops = false;
        public bool raisedRopes = false;
        public bool destroyChopper = false;
        public bool LastPoint = false;

        /// <summary>
        /// Counts hover updates in handleTroops and paces the gunfire and invasion cues.
        /// </summary>
        private int machineGunUpdates = 0;

        /// <summary>
        /// Counts updates spent invading and paces the smoke puffs.
        /// </summary>
        private int InvadingUpdates = 0;

        /// <summary>
        /// Set when a new smoke object is ready; the flag is never cleared in this class, so the
        /// reader of smoke must clear it.
        /// </summary>
        public bool AddSmoke = false;
        public Smoke smoke;

        public InvasionChopper(List<Vector2> route, string target, Vector2 lastpoint, Animation a, Animation b, Animation c, Animation d)
        {
            ChopperFly = a;
            RopesGoDown = b;
            RopesGoUp = c;
            RopesHover = d;

            Location = startLoc;

            Route = route;
            TargetCountry = target;
            FinalWaypoint = lastpoint;

            LoadContent();
        }

        /// <summary>
        /// Starts the flying loop; the constructor calls this after storing the animations.
        /// </summary>
        public void LoadContent()
        {
            player.PlayAnimation(ChopperFly);
        }

        public void Update()
        {
            if (Invading)
            {
                InvadingUpdates++;

                // With the check against 1, smoke appears on invading updates 1, 5, 9 and so on.
                // Each puff sits 25 left to 75 right of Location and 50 to 99 below it.
                if (InvadingUpdates % 4 == 1)
                {
                    AddSmoke = true;
                    smoke = new Smoke(new Vector2(Location.X + CurrentGameInfo.randomPrices.Next(-25, 76),
                        Location.Y + CurrentGameInfo.randomPrices.Next(50, 100)), 0.2f);
                }

                // DROP ROPES
                if (!droppedRopes)
                {
                    player.PlayAnimation(RopesGoDown);

                    if (player.FrameIndex >= RopesGoDown.FrameCount - 1)
                        droppedRopes = true;
                }

                // Stays on the hover animation, calling handleTroops each update until enough
                // troops have dropped.
                if (droppedRopes && !droppedTroops)
                {
                    player.PlayAnimation(RopesHover);
                    if (!droppedTroops)
                        handleTroops();
                }

                if (droppedTroops)
                {
                    player.PlayAnimation(RopesGoUp);

                    if (player.FrameIndex >= RopesGoUp.FrameCount - 1) // stop once at end
                        raisedRopes = true;
                }

                // Ends the invasion and clears the shared InvadingACountry flag. LastPoint stays
                // true, so the chopper next heads for FinalWaypoint.
                if (raisedRopes)
                {
                    Invading = false;
                    CurrentGameInfo.InvadingACountry = false;
                    player.PlayAnimation(ChopperFly);
                }
            }


            // Passing the route end switches on invasion. Waypoint returns to 0 so later route
            // checks stay in range while LastPoint picks the final target.
            if (waypoint >= Route.Count)
            {
                LastPoint = true;
                Invading = true;
                waypoint = 0;
            }

            if (LastPoint)
                Destination = FinalWaypoint;
            else Destination = Route[waypoint];

            Direction = Destination - Location;
            Direction.Normalize();

            // The chopper holds still for the whole invasion.
            if (!Invading)
                Location += Direction * CurrentGameInfo.PlaneSpeed;

            // Arrival means being within 3 units on both axes. That is the last stop when
            // LastPoint is set, otherwise it advances to the next waypoint.
            if (Destination.X - Location.X > -3 && Destination.X - Location.X < 3)
                if (Destination.Y - Location.Y > -3 && Destination.Y - Location.Y < 3)
                    if (LastPoint)
                        destroyChopper = true;
                    else waypoint++;
        }

        public void Draw(GameTime gameTime)
        {
            // Centres the 150 by 150 sprite on Location.
            drawLocation = new Vector2(Location.X - 75, Location.Y - 75);

            player.Draw(gameTime, new Rectangle((int)drawLocation.X, (int)drawLocation.Y, 150, 150), SpriteEffects.None, 0.011f, 0, Vector2.Zero);
        }
        /// <summary>
        /// Plays the four-shot burst on hover updates 1, 36, 71 and so on, and the invasion cue
        /// every 180. A troop counts for each update spent on the last hover frame. With Military
        /// 3, ropes rise after 30 such updates.
        /// </summary>
        public void handleTroops()
        {
            machineGunUpdates++;

            if (machineGunUpdates % 35 == 1)
                AudioManager.PlayCue("4 Shot Burst");

            if (machineGunUpdates % 180 == 1)
                AudioManager.PlayCue("War Invade");

            if (player.FrameIndex >= player.Animation.FrameCount - 1) // CAREFUL, 0th frame went off first
                troopsUpdateCounter++;

            if (troopsUpdateCounter >= 10 * CurrentGameInfo.Military)
                droppedTroops = true;
        }
    }
}
