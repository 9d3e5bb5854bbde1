/*
 * An enemy plane that cycles through three flight behaviors and throws molotovs. It also runs a
 * crash-and-respawn sequence when its hitpoints run out. Each behavior picks a fixed or random
 * destination and sets TargetDirection, Move eases Direction toward it, and RotatePlane tilts the
 * sprite to match. Spawned objects are left in Molotov, smoke and explosion with Add flags raised,
 * for the owner to collect. While BossEngaged is set, the plane only runs from the player and
 * cannot die.
 */
using System;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Storage;

namespace SaveAmerica
{
    class TerroristPlane
    {
        AnimationPlayer player;
        Animation PlaneFly;
        Animation PlaneThrow;

        public molotov Molotov;
        public Smoke smoke;
        public molotovExplosion explosion;

        public Circle HitArea
        {
            // The radius-50 circle is offset into the 200 by 200 box drawn in Draw.
            get { return new Circle(Location.X + 147, Location.Y + 77, 50); }
        }

        public Vector2 Location;
        public int hitpoints = 20;
        public Vector2 Destination;
        public bool Dying = false;
        public bool AddDeathStats = false;
        public bool BossEngaged = false;
        public bool AddMolotov = false;
        bool throwingMolotov = false;
        int updatesSinceThrow = 0;
        public Vector2 TargetDirection;
        public Vector2 Direction = Vector2.Zero;

        public bool destroyUnit = false;

        public bool AddSmoke = false;
        public bool AddExplosion = false;

        enum Behavior{
            GoToPlayer,
            EvadeandThrow,
            RunFromPlayer,
            Dying
        }
        int UpdatesSinceBehaviorChange = 0;
        /// <summary>
        /// A behavior switches once UpdatesSinceBehaviorChange exceeds this limit; ChangeBehavior
        /// rerolls the limit.
        /// </summary>
        int UpdatesPerBehaviorChange = 600;
        Behavior currentBehavior = Behavior.RunFromPlayer;
        bool behaviorChanged = false;

        float Rotation = 0;
        float TargetRotation = 0;

        public TerroristPlane(Vector2 loc)
        {
            Location = loc;
            Destination = loc;

            PlaneFly = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/TerroristPlaneFlying"), .1f, true);
            PlaneThrow = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/TerroristPlaneThrow"), .1f, true);

            player.PlayAnimation(PlaneFly);
                    
        }

        public void Update()
        {
            // The boss override runs on every update. Setting behaviorChanged each time makes
            // RunFromPlayerBehavior reapply its destination, and a crash in progress is cancelled.
            if (BossEngaged)
            {
                currentBehavior = Behavior.RunFromPlayer;
                behaviorChanged = true;
                Dying = false;
            }

            UpdatesSinceBehaviorChange++;
            
            // The counter is reset after the increment above, so the first crash update counts 0
            // and the first explosion comes on the next update.
            if (hitpoints <= 0 && !Dying && !BossEngaged)
            {
                Dying = true;
                AddDeathStats = true;
                currentBehavior = Behavior.Dying;
                UpdatesSinceBehaviorChange = 0;
                behaviorChanged = true;
            }
            
            if (currentBehavior == Behavior.Dying)
            {
                Location.X += CurrentGameInfo.randomPrices.Next(1,5);
                Location.Y += CurrentGameInfo.randomPrices.Next(-2,8);

                // Counts of 1, 4, 7 and so on each spawn an explosion and smoke at random points
                // within 200 by 100 of the plane.
                if (UpdatesSinceBehaviorChange % 3 == 1)
                {
                    explosion = new molotovExplosion(new Vector2(Location.X + CurrentGameInfo.randomPrices.Next(0,200), Location.Y + CurrentGameInfo.randomPrices.Next(0, 100)), CurrentGameInfo.randomPrices.Next(1,3));
                    AddExplosion = true;

                    smoke = new Smoke(new Vector2(Location.X + CurrentGameInfo.randomPrices.Next(0, 200), Location.Y + CurrentGameInfo.randomPrices.Next(0, 100)), .2f);
                    AddSmoke = true;
                }
                // Drifting right past 1300 ends the crash, and the block below respawns the plane
                // on the same update.
                if (Location.X >= 1300)
                    Dying = false;
            }

            if (!Dying && currentBehavior == Behavior.Dying)
            {
                // The plane respawns at x 2000 with full health. A counter of -1000 delays the
                // next behavior switch by 1000 updates beyond the normal limit.
                Location.X = 2000;
                currentBehavior = Behavior.RunFromPlayer;
                behaviorChanged = true;
                UpdatesSinceBehaviorChange = -1000;
                hitpoints = 20;
                Dying = false;
                throwingMolotov = false;
                player.PlayAnimation(PlaneFly);
            }                

            if (!Dying)
            {
                if (UpdatesSinceBehaviorChange > UpdatesPerBehaviorChange)
                {
                    ChangeBehavior();
                }

                switch (currentBehavior)
                {
                    case Behavior.RunFromPlayer:
                        RunFromPlayerBehavior();
                        break;
                    case Behavior.GoToPlayer:
                        GoToPlayerBehavior();
                        break;
                    case Behavior.EvadeandThrow:
                        EvadeAndThrowBehavior();
                        break;
                }

                Move();

                if(throwingMolotov)
                    ThrowMolotov();

                RotatePlane();
            }
        }

        public void Draw(GameTime gameTime)
        {
            player.Draw(gameTime, new Rectangle((int)Location.X, (int)Location.Y, 200, 200), SpriteEffects.None, 0.05f, Rotation, new Vector2(100,100));
        }

        public void ChangeBehavior()
        {
            if (!BossEngaged)
            {
                Random random = new Random();
                // Next excludes its upper bound, so the next limit is 600 to 899 updates.
                UpdatesPerBehaviorChange = random.Next(600, 900);
                UpdatesSinceBehaviorChange = 0;
                // The order is RunFromPlayer, then GoToPlayer, then EvadeandThrow, then back to
                // RunFromPlayer; Dying has no case here.
                switch (currentBehavior)
                {
                    case Behavior.RunFromPlayer:
                        currentBehavior = Behavior.GoToPlayer;
                        break;
                    case Behavior.GoToPlayer:
                        currentBehavior = Behavior.EvadeandThrow;
                        break;
                    case Behavior.EvadeandThrow:
                        currentBehavior = Behavior.RunFromPlayer;
                        break;
                }
                behaviorChanged = true;
            }
        }

        public void GoToPlayerBehavior()
        {
            if (behaviorChanged)
            {
                // The destination is a fixed point, not the player's position.
                Destination = new Vector2(800, 150);
                behaviorChanged = false;
            }

                TargetDirection = Destination - Location;
                if (TargetDirection.Length() <= 5)
                {
                    TargetDirection = Vector2.Zero;
                    // Arrival forces the behavior to switch on the next update.
                    UpdatesSinceBehaviorChange = 9999;
                }
                    

                if (TargetDirection != Vector2.Zero)
                    TargetDirection.Normalize();
        }

        public void EvadeAndThrowBehavior()
        {
            if (behaviorChanged)
            {
                Destination = new Vector2(750, 250);
                behaviorChanged = false;
            }

                TargetDirection = Destination - Location;
                if (TargetDirection.Length() <= 5)
                {
                    TargetDirection = Vector2.Zero;

                    Random rand = new Random();
                    // Each arrival picks a new point from 640–999 by 100–349 and starts a throw,
                    // unless one is already in progress.
                    Destination = new Vector2(rand.Next(640, 1000),rand.Next(100, 350));

                    if (!throwingMolotov)
                    {
                        throwingMolotov = true;
                        updatesSinceThrow = 0;
                    }
                }

                if (TargetDirection != Vector2.Zero)
                    TargetDirection.Normalize();

        }

        public void RunFromPlayerBehavior()
        {
            if (behaviorChanged)
            {
                Destination = new Vector2(1300, 150);
                behaviorChanged = false;
            }

                TargetDirection = Destination - Location;
                if (TargetDirection.Length() <= 5)
                    TargetDirection = Vector2.Zero;

                if (TargetDirection != Vector2.Zero)
                    TargetDirection.Normalize();
        }

        public void Move()
        {
            // Each axis of Direction moves 0.05 per update toward the target and snaps to it when
            // both axes are within 0.05. For example, going from 0 to 1 takes about 20 updates
            // before the full speed of 5 pixels is reached.
            if (Direction.X < TargetDirection.X)
                Direction.X += .05f;
            if (Direction.X > TargetDirection.X)
                Direction.X += -.05f;
            if (Direction.Y < TargetDirection.Y)
                Direction.Y += .05f;
            if (Direction.Y > TargetDirection.Y)
                Direction.Y += -.05f;
            if (Math.Abs(Direction.X - TargetDirection.X) <= .05f && Math.Abs(Direction.Y - TargetDirection.Y) <= .05f)
                Direction = TargetDirection;

            Location += Direction * 5;
        }

        public void RotatePlane()
        {
            // The tilt target is ±0.1 radians, depending on the vertical direction. Rotation moves
            // 0.008 per update and snaps once it is within 0.02, so a full tilt takes about a
            // dozen updates.
            if (Direction.Y < 0)
                TargetRotation = -.1f;
            if (Direction.Y > 0)
                TargetRotation = .1f;
            if (Direction.Y == 0)
                TargetRotation = 0;

            if (Rotation < TargetRotation)
                Rotation += .008f;
            if (Rotation > TargetRotation)
                Rotation += -.008f;
            if (Math.Abs(Rotation - TargetRotation) < .02)
                Rotation = TargetRotation;
        }

        public void ThrowMolotov()
        {
            updatesSinceThrow++;
            player.PlayAnimation(PlaneThrow);
            
            // The molotov spawns on the 5th update of the throw, at an offset near the plane's
            // body. Its second argument is drawn from -8 to -5.
            if (updatesSinceThrow == 5)
            {
                AddMolotov = true;
                Molotov = new molotov(new Vector2(Location.X + 130, Location.Y + 60), CurrentGameInfo.randomPrices.Next(-8, -4), 5);
            }

            // PlaneThrow loops, so this frame check alone ends the throw.
            if(player.FrameIndex >= PlaneThrow.FrameCount - 1)
            {
                throwingMolotov = false;
                player.PlayAnimation(PlaneFly);
            }
        }
    }
}
