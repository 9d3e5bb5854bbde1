/*
 * Enemy boss run as a small state machine, one step per call to Update. Update first turns any
 * boss with zero or fewer hit points to Dying. It then handles a jump-off-the-tank request, and
 * only once Engaged does it pass control to the running, jumping or throwing handler. The handlers
 * move between states by setting currentBehavior and zeroing the counter of the state they enter.
 * The boss does not keep its projectiles: it stores the newest one in Bullet or goatBomb and
 * raises AddBullet or AddGoatBomb for the caller to pick up. AddBossStats is raised in the same
 * way on death.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace SaveAmerica
{
    class BossGuy
    {

        /// <summary>
        /// States of the boss; each handler leaves its state by setting currentBehavior and zeroing
        /// the update counter of the state it enters.
        /// </summary>
        public enum Behavior {
        Running,
        Jumping,
        Throwing,
        Dying
        }

        AnimationPlayer player;
        /// <summary>
        /// Running is split over three sheets that HandleRunning chains 01 to 02 to 03 and back to
        /// 01 as each reaches its last frame.
        /// </summary>
        Animation Running01, Running02, Running03, Jumping, Throwing, Dying;
        public Vector2 Location;

        /// <summary>
        /// Restores the combat defaults and parks the boss at x -1500 with Engaged false, so it
        /// stays idle until a JumpFromTank request.
        /// </summary>
        public void Reset()
        {

            HitPoints = 100;
            IsDead = false;
            AddBossStats = false;
            AddedBossStats = false;
            AddBullet = false;
            targetXLoc = 800;
            YGroundLoc = 400;

            currentBehavior = Behavior.Running;

            UpdatesSinceJumping = 0;
            UpdatesSinceRunning = 0;
            UpdatesSinceThrowing = 0;
            UpdatesUntilNextBehavior = 0;
            Gravity = 0.09f;
            UpwardThrust = 0;

            JumpFromTank = false;

            Engaged = false;

            Location = new Vector2(-1500, 0);
        }


        /// <summary>
        /// Collision circle of radius 28, offset from the top-left Location into the 250 by 250
        /// sprite; the jump pose puts the center 12 pixels further left and 2 lower.
        /// </summary>
        public Circle HitArea
        {
            get
            {
                if(currentBehavior == Behavior.Jumping)
                return new Circle(Location.X + 140, Location.Y + 121, 28);
                else
                    return new Circle(Location.X + 152, Location.Y + 119, 28);
            }
        }

        /// <summary>
        /// Update treats any value of 0 or less as death.
        /// </summary>
        public int HitPoints = 100;

        public bool IsDead = false;

        /// <summary>
        /// AddBossStats is the signal to the caller; AddedBossStats latches, so the signal is
        /// raised only on the first update after death even if the caller clears it.
        /// </summary>
        public bool AddBossStats = false;
        bool AddedBossStats = false;
        public bool AddBullet = false;
        public bool AddGoatBomb = false;


        /// <summary>
        /// X the running boss paces toward at 0.5 pixels per update, re-chosen between 750 and 850
        /// on arrival; YGroundLoc is the landing height for jumps.
        /// </summary>
        int targetXLoc = 800;
        int YGroundLoc = 400;

        public Behavior currentBehavior = Behavior.Running;
        
        /// <summary>
        /// Per-state update counters; 0 marks the entry update, where the handler starts its
        /// animation and sets the state up.
        /// </summary>
        int UpdatesSinceRunning = 0;
        int UpdatesSinceThrowing = 0;
        int UpdatesSinceJumping = 0;

        /// <summary>
        /// Length of the current run in updates, drawn when a run starts.
        /// </summary>
        int UpdatesUntilNextBehavior = 0;

        /// <summary>
        /// Jump physics per update: UpwardThrust starts at -5 and Gravity adds 0.09, so the boss
        /// rises for about 56 updates, roughly 140 pixels, before falling.
        /// </summary>
        float Gravity = 0.09f;
        float UpwardThrust = 0;

        /// <summary>
        /// Newest projectiles created; the caller reads them while AddBullet or AddGoatBomb is
        /// true.
        /// </summary>
        public bullet Bullet;
        public GoatBomb goatBomb;

        /// <summary>
        /// One-shot request set from outside; Update consumes it on the next call.
        /// </summary>
        public bool JumpFromTank = false;

        public bool Engaged = false;



        /// <summary>
        /// Loads the six sprite sheets and starts the first running sheet; Location stays as given
        /// until Reset or a jump from the tank moves it.
        /// </summary>
        public BossGuy(Vector2 loc)
        {
            Location = loc;

            Running01 = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossRunSheet1"), 0.03f, false);
            Running02 = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossRunSheet2"), 0.03f, false);
            Running03 = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossRunSheet3"), 0.03f, false);
            Jumping = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossRunShoot"), 0.06f, true);
            Throwing = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossRunThrow"), 0.06f, false);
            Dying = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossRunDie"), 0.1f, false);

            player.PlayAnimation(Running01);

        }


        /// <summary>
        /// The death check runs first, so a dead boss is forced back to Dying on every update,
        /// whatever a handler set before.
        /// </summary>
        public void Update(Vector2 tankLoc,Vector2 chopperLoc)
        {

            if (!(HitPoints > 0))
            {
                IsDead = true;

                if (!AddedBossStats)
                {
                    AddBossStats = true;
                    AddedBossStats = true;
                }

                currentBehavior = Behavior.Dying;
            }

            if (JumpFromTank)
            {
                // Places the boss 150 pixels right of and 50 below the tank position, then starts
                // a jump with a fresh counter.
                Location = new Vector2(tankLoc.X + 150, tankLoc.Y + 50);
                currentBehavior = Behavior.Jumping;
                UpdatesSinceJumping = 0;
                JumpFromTank = false;

                Engaged = true;
            }

            // Until engaged the boss neither moves nor changes animation, and this includes Dying.
            if (Engaged)
            {
                switch (currentBehavior)
                {
                    case Behavior.Running:
                        HandleRunning();
                        break;

                    case Behavior.Jumping:
                        HandleJumping();
                        break;

                    case Behavior.Throwing:
                        HandleThrowing(chopperLoc);
                        break;

                    case Behavior.Dying:
                        player.PlayAnimation(Dying);
                        // A dying boss drifts left 3 pixels per update.
                        Location.X += -3;
                        break;

                }
            }

        }//update



        public void Draw(GameTime gameTime)
        {
            // Draws the current animation into a 250 by 250 box whose top-left corner is Location.
            player.Draw(gameTime, new Rectangle((int)Location.X, (int)Location.Y, 250, 250), SpriteEffects.None, 1.0f, 0, Vector2.Zero);
        }




        /// <summary>
        /// On entry it draws a run length of 50 to 200 updates. When that runs out, a Next(0, 5)
        /// result of 0 starts a jump and any other result starts a throw.
        /// </summary>
        public void HandleRunning()
        {

            if (UpdatesSinceRunning == 0)
            {
                player.PlayAnimation(Running01);
                UpdatesUntilNextBehavior = CurrentGameInfo.randomPrices.Next(50, 200);
            }

            UpdatesSinceRunning++;

            if (UpdatesSinceRunning >= UpdatesUntilNextBehavior)
            {


                if (CurrentGameInfo.randomPrices.Next(0, 5) == 0)
                {
                    currentBehavior = Behavior.Jumping;
                    UpdatesSinceJumping = 0;
                }
                else
                {
                    currentBehavior = Behavior.Throwing;
                    UpdatesSinceThrowing = 0;
                }

            }

            // Joins the three running sheets into one cycle by switching sheets on each one's last
            // frame.
            if (player.Animation == Running01)
                if (player.FrameIndex == Running01.FrameCount - 1)
                    player.PlayAnimation(Running02);

            if (player.Animation == Running02)
                if (player.FrameIndex == Running02.FrameCount - 1)
                    player.PlayAnimation(Running03);

            if (player.Animation == Running03)
                if (player.FrameIndex == Running03.FrameCount - 1)
                    player.PlayAnimation(Running01);

            // The 2-pixel tolerance suits the 0.5 step: from x 800 toward a target of 830, the
            // boss comes within 2 pixels after 57 updates and then picks a new target.
            if (Math.Abs(targetXLoc - Location.X) < 2)
            {
                targetXLoc = CurrentGameInfo.randomPrices.Next(750, 850);
            }

            if (Location.X < targetXLoc)
                Location.X += 0.5f;

            if (Location.X > targetXLoc)
                Location.X += -0.5f;



        }//running

        /// <summary>
        /// On entry it launches upward at 5 pixels per update. It fires on updates 1, 5, 9 and so
        /// on, drifts right 0.5 per update, and returns to running once Y reaches YGroundLoc, where
        /// Y is clamped.
        /// </summary>
        public void HandleJumping()
        {

            if (UpdatesSinceJumping == 0)
            {
                player.PlayAnimation(Jumping);
                UpwardThrust = -5f;
            }

            UpdatesSinceJumping++;

            if (UpdatesSinceJumping % 4 == 1)
                Shoot();

            Location.X += 0.5f;

            Location.Y += UpwardThrust;

            UpwardThrust += Gravity;

            if (Location.Y >= YGroundLoc)
            {
                Location.Y = YGroundLoc;

                currentBehavior = Behavior.Running;
                UpdatesSinceRunning = 0;
            }
        }

        /// <summary>
        /// The angle is in hundredths of a radian, about 2.70 to 3.14 after negation, and its
        /// tangent runs from about -0.47 to near 0. Bullets therefore leave leftward, level or
        /// slightly upward, from 50 right and 100 below Location.
        /// </summary>
        public void Shoot()
        {
            float angle = CurrentGameInfo.randomPrices.Next(-314, -270);

            Vector2 directionRandom = new Vector2(-1, (float)Math.Tan(-angle / 100f));

            Bullet = new bullet(new Vector2(Location.X + 50, Location.Y + 100), directionRandom, 11, 5, false);
            AddBullet = true;
        }


        /// <summary>
        /// On entry it plays the throw animation and the goat cue, and spawns one goat aimed from
        /// 130 right and 90 below Location toward chopperLoc. A zero Y offset skips normalizing and
        /// sends the goat straight left. The throw ends on the animation's last frame.
        /// </summary>
        public void HandleThrowing(Vector2 chopperLoc)
        {

            if (UpdatesSinceThrowing == 0)
            {
                player.PlayAnimation(Throwing);
                AudioManager.PlayCue("Goat");

                Vector2 GoatVelocity = new Vector2(chopperLoc.X - (Location.X + 130), chopperLoc.Y - (Location.Y + 90));

                if (GoatVelocity.Y != 0)
                    GoatVelocity.Normalize();
                else
                    GoatVelocity.X = -1;

                goatBomb = new GoatBomb(new Vector2(Location.X + 130, Location.Y + 80), GoatVelocity);

                AddGoatBomb = true;
            }

            UpdatesSinceThrowing++;

            if (player.FrameIndex == Throwing.FrameCount - 1)
            {
                currentBehavior = Behavior.Running;
                UpdatesSinceRunning = 0;
            }



        }//Throwing

    }//class
}
