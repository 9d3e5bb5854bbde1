/*
 * Draws a figure hanging from a helicopter and moves it around the screen with the first gamepad's
 * left stick and left trigger. Update is meant to run once per frame: HandleChopperSound counts
 * frames to replay the helicopter cue and sets head looping, then Move reads the stick, updates
 * the stored top-left location, speed and jet angle, and picks the head, glasses and headset
 * offsets and flip. Draw then stacks the body parts, plus the extras that CurrentGameInfo flags
 * enable, at offsets from that location. The members are virtual or protected, so a subclass can
 * replace any step.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SaveAmerica
{
    public class Pointer
    {
        /// <summary>
        /// Move sets this every call: true when either raw stick axis is 0.05 or more in magnitude.
        /// </summary>
        protected bool pointerMoving = false;
        /// <summary>
        /// A one-call flag: HandleChopperSound raises it when the countdown expires and clears it
        /// straight after playing the cue.
        /// </summary>
        protected bool PlayChopperSound = false;

        /// <summary>
        /// Returns a point inside the sprite rather than the stored top-left, shifted further when
        /// the pistol arm is shown (pistol enabled or trial). The setter stores the raw value, so
        /// after setting (300, 300) a read without the pistol gives (584, 540).
        /// </summary>
        public Vector2 Location
        {
            get
            {
                if (CurrentGameInfo.PistolEnabled || CurrentGameInfo.Trial)
                    return new Vector2(location.X + 304, location.Y + 250);
                else
                    return new Vector2(location.X + 284, location.Y + 240);
            }

            set { location = value; }
        }

        /// <summary>
        /// Starts at 0, so the first HandleChopperSound call already meets the threshold and plays
        /// the cue; afterwards it holds a random 580 to 589.
        /// </summary>
        protected int updatesUntilNextChopperSound = 0;
        /// <summary>
        /// Updates counted since the last cue, plus any extra updates queued in
        /// CurrentGameInfo.ChopperUpdatesToAdd.
        /// </summary>
        protected int updatesSinceChopperSound = 0;

        //the speed for movement around the map
        protected Vector2 location;
        /// <summary>
        /// moveDirection is the stick vector in screen axes after the dead zone; currentMoveSpeed
        /// is reassigned from normal or fast speed on each Move call, and Vector2 being a struct
        /// means it holds a copy.
        /// </summary>
        protected Vector2 normalMoveSpeed,
            fastMoveSpeed,
            currentMoveSpeed,
            moveDirection;

        //Textures for begining images
        protected Texture2D body,
            currentSwordArm,
            currentPistolArm,
            swordArm,
            pistolArm;

        //Animation and Play instances
        protected Animation copter, head, headCigar, jetfire, jet;
        /// <summary>
        /// Head offset from location; Move changes X from 190 to 179 while the head is mirrored,
        /// placing the flipped sprite 11 pixels further left.
        /// </summary>
        protected Vector2 headLocMod;
        /// <summary>
        /// Copter keeps its one looping animation, while Move swaps what Jet plays and Draw swaps
        /// what Head plays.
        /// </summary>
        protected AnimationPlayer Copter, Head, Jet;

        //Sword Arm
        protected Texture2D swordArmEnabled;

        //Pistol Arm
        protected Texture2D pistolArmEnabled;
        /// <summary>
        /// Fixed angle in radians; Draw rotates the pistol arm about (46, 111) by it.
        /// </summary>
        protected float PistolArmRotation = 0.6f;

        //Jet
        protected float JetRotation = 0.0f;

        //Head
        protected SpriteEffects flipHead = SpriteEffects.None;

        //Glasses
        protected Texture2D glasses;
        /// <summary>
        /// Move overwrites the glasses and headset offsets on every call according to flipHead, so
        /// the constructor's values only last until the first Update.
        /// </summary>
        protected Vector2 glassesModLoc;

        //Headset
        protected Texture2D headset;
        protected Vector2 headsetModLoc;

        //Ammo
        protected Texture2D ammo;

        //Adaman
        protected Texture2D adaman;

        //Navigator
        protected Texture2D nav;

        //Nobel
        protected Texture2D nobel;

        //Phone
        protected Texture2D phone;

        //Boots
        protected Texture2D boots;

        //Girl
        protected Texture2D girl;

        //Weapons
        protected Texture2D weapons;
        /// <summary>
        /// While true, Draw leaves out the sword arm and the sword.
        /// </summary>
        protected bool swingingSword = false;

        /// <summary>
        /// the constructor for the pointer
        /// </summary>
        public Pointer()
        {
            //first set all of the values for speed and location
            location = new Vector2(300, 300);
            // Pixels per Update per axis at full stick deflection: a full-right stick moves 5
            // pixels normally, or 12 with the jet trigger held.
            normalMoveSpeed = new Vector2(5, 5);
            fastMoveSpeed = new Vector2(12, 12);
            // Overwritten by the first Move call.
            currentMoveSpeed = new Vector2(1, 1);

            // The unflipped head offset, the same one Move restores when the stick is centred or
            // pushed right.
            headLocMod = new Vector2(190, 142);
            glassesModLoc = new Vector2(200, 150);
            headsetModLoc = new Vector2(190, 150);

            //loads all the textures
            body = Game1.Loader.Content.Load<Texture2D>("President/JohnBody2");
            swordArm = Game1.Loader.Content.Load<Texture2D>("President/JohnNoSwordArm2");
            pistolArm = Game1.Loader.Content.Load<Texture2D>("President/JohnArmNoGun2");
            swordArmEnabled = Game1.Loader.Content.Load<Texture2D>("President/SwordChopper2");
            pistolArmEnabled = Game1.Loader.Content.Load<Texture2D>("President/JohnArmGun2");
            glasses = Game1.Loader.Content.Load<Texture2D>("President/GlassesUnlocked2");
            headset = Game1.Loader.Content.Load<Texture2D>("President/HeadsetUnlocked2");
            ammo = Game1.Loader.Content.Load<Texture2D>("President/AmmoUnlocked2");
            adaman = Game1.Loader.Content.Load<Texture2D>("President/AdamanUnlocked2");
            nav = Game1.Loader.Content.Load<Texture2D>("President/NavUnlocked2");
            nobel = Game1.Loader.Content.Load<Texture2D>("President/NobelUnlocked2");
            phone = Game1.Loader.Content.Load<Texture2D>("President/PhoneUnlocked2");
            boots = Game1.Loader.Content.Load<Texture2D>("President/BootsUnlocked2");
            girl = Game1.Loader.Content.Load<Texture2D>("President/GirlChopper2");
            weapons = Game1.Loader.Content.Load<Texture2D>("President/WeaponsUnlocked2");


            //set the textures
            currentPistolArm = pistolArm;
            currentSwordArm = swordArm;

            //load up the animations
            copter = new Animation(Game1.Loader.Content.Load<Texture2D>("President/Chopper2"), .05f, true);

            // The head and plain jet animations are created non-looping; HandleChopperSound turns
            // head looping on only while JohnTalking is set.
            head = new Animation(Game1.Loader.Content.Load<Texture2D>("President/JohnHeadSpritesheet"),
                .08f, false);
            headCigar = new Animation(Game1.Loader.Content.Load<Texture2D>("President/JohnHeadCigarSpritesheet2"), 0.08f, false);

            jet = new Animation(Game1.Loader.Content.Load<Texture2D>("President/JetNoFireSpriteSheet2"), .05f, false);
            // The firing jet loops so its flame keeps cycling while the trigger is held.
            jetfire = new Animation(Game1.Loader.Content.Load<Texture2D>("President/JetSpriteSheet2"), .05f, true);

            // Start every player so Draw has an animation before the first Move, which then picks
            // the jet animation from the trigger.
            Jet.PlayAnimation(jetfire);
            Copter.PlayAnimation(copter);
            Head.PlayAnimation(head);
        }

         /// <summary>
        /// Update must be called every frame to properly use the pointer
        /// It handles movement from user input and all other necesary functions
        /// </summary>
        public virtual void Update()
        {
            HandleChopperSound();

            //handle movement from user input
            Move();
        }
        

        /// <summary>
        /// draw needs to be called every frame when pointer is in use
        /// it draws it from from back in the image to front
        /// </summary>
        /// <param name="gameTime">gametime must be passed in</param>
        public virtual void Draw(GameTime gameTime)
        {
            //copter
            Copter.Draw(gameTime, new Rectangle((int)location.X, (int)location.Y, 400, 400), SpriteEffects.None,
                .20f, 0f, Vector2.Zero);

            //jet
            if (CurrentGameInfo.JetEnabled)
                Jet.Draw(gameTime, new Rectangle((int)(location.X + 193), (int)(location.Y + 163), 60, 60), SpriteEffects.None,
                .20201f, JetRotation, new Vector2(80, 50));

            //arm with pistol
            if (CurrentGameInfo.PistolEnabled || CurrentGameInfo.Trial)
                Game1.drawTool.spriteBatch.Draw(pistolArmEnabled, new Rectangle((int)location.X + 235, (int)location.Y + 196, 115, 115), null,
                    Color.White, PistolArmRotation, new Vector2(46, 111), SpriteEffects.None, .201f);
            else
                Game1.drawTool.spriteBatch.Draw(pistolArm, new Rectangle((int)location.X + 235, (int)location.Y + 196, 115, 115), null,
                    Color.White, PistolArmRotation, new Vector2(46, 111), SpriteEffects.None, .201f);

            //body (behind arm w pistol)
            Game1.drawTool.spriteBatch.Draw(body, new Rectangle((int)location.X, (int)location.Y, 400, 400), null,
                Color.White, 0.0f, Vector2.Zero, SpriteEffects.None, .202f);

            //adaman
            if (CurrentGameInfo.AdamanEnabled)
                Game1.drawTool.spriteBatch.Draw(adaman, new Rectangle((int)(location.X + 25), (int)(location.Y + 50), 185, 185), null,
                    Color.White, 0.0f, Vector2.Zero, SpriteEffects.None, .202f);

            //if not using the sword
            if (!swingingSword)
            {                
                //arm with sword
                Game1.drawTool.spriteBatch.Draw(swordArm, new Rectangle((int)location.X, (int)location.Y, 400, 400), null,
                    Color.White, 0.0f, Vector2.Zero, SpriteEffects.None, .2022f);

                //sword
                if (CurrentGameInfo.SwordEnabled)
                    Game1.drawTool.spriteBatch.Draw(swordArmEnabled, new Rectangle((int)location.X + 149, (int)location.Y + 121, 90, 90), null,
                        Color.White, 0.0f, Vector2.Zero, SpriteEffects.None, .20221f);
            }

            //ammo box
            if (CurrentGameInfo.AmmoEnabled)
                Game1.drawTool.spriteBatch.Draw(ammo, new Rectangle((int)(location.X + 197), (int)(location.Y + 182), 40, 40), null,
                    Color.White, 0.0f, Vector2.Zero, SpriteEffects.None, .2021f);

            //nobel
            if (CurrentGameInfo.NobelEnabled)
                Game1.drawTool.spriteBatch.Draw(nobel, new Rectangle((int)(location.X + 203), (int)(location.Y + 190), 25, 25), null,
                    Color.White, 0.0f, Vector2.Zero, SpriteEffects.None, .2022f);

            //Head
            if (CurrentGameInfo.CigarEnabled)
                Head.PlayAnimation(headCigar);
            else
                Head.PlayAnimation(head);
            // Offset and flip come from the last Move, so the head faces the stick's horizontal
            // direction; the animation was just chosen from CigarEnabled.
            Head.Draw(gameTime, new Rectangle((int)(location.X + headLocMod.X), (int)(location.Y + headLocMod.Y), 75, 75),
                flipHead, .21f, 0f, Vector2.Zero);

            //Glasses
            if (CurrentGameInfo.GlassesEnabled)
                Game1.drawTool.spriteBatch.Draw(glasses, new Rectangle((int)(location.X + glassesModLoc.X), (int)(location.Y + glassesModLoc.Y), 
                    30, 30), null, Color.White, 0.0f, Vector2.Zero, flipHead, .212f);

            //Headset
            if (CurrentGameInfo.HeadsetEnabled)
                Game1.drawTool.spriteBatch.Draw(headset, new Rectangle((int)(location.X + headsetModLoc.X), (int)(location.Y + headsetModLoc.Y),
                    20, 20), null, Color.White, 0.0f, Vector2.Zero, flipHead, .211f);

            //Nav
            if (CurrentGameInfo.NavEnabled)
                Game1.drawTool.spriteBatch.Draw(nav, new Rectangle((int)(location.X + 129), (int)(location.Y + 170), 50, 50), null,
                    Color.White, 0.0f, Vector2.Zero, SpriteEffects.None, .202f);

            //Phone
            if (CurrentGameInfo.PhoneEnabled)
                Game1.drawTool.spriteBatch.Draw(phone, new Rectangle((int)(location.X + 204), (int)(location.Y + 218), 16, 16), null,
                    Color.White, 0.0f, Vector2.Zero, SpriteEffects.None, .2021f);

            //Boots
            if (CurrentGameInfo.BootsEnabled)
                Game1.drawTool.spriteBatch.Draw(boots, new Rectangle((int)(location.X + 187), (int)(location.Y + 206), 82, 75), null,
                    Color.White, 0.0f, Vector2.Zero, SpriteEffects.None, .20209f);

            //Girl
            if (CurrentGameInfo.GirlEnabled)
                Game1.drawTool.spriteBatch.Draw(girl, new Rectangle((int)(location.X + 156), (int)(location.Y + 188), 68, 65), null,
                    Color.White, 0.0f, Vector2.Zero, SpriteEffects.None, .2023f);
            //Weapons
            if (CurrentGameInfo.WeaponsEnabled)
                Game1.drawTool.spriteBatch.Draw(weapons, new Rectangle((int)(location.X + 155), (int)(location.Y + 225), 100, 100), null,
                    Color.White, 0.0f, Vector2.Zero, SpriteEffects.None, .2024f); 
        }


        /// <summary>
        /// move handles the movement calculations and applies them to the pointer
        /// </summary>
        public virtual void Move()
        {
            //handle the thrusters
            if (Game1.Input[0].CurrentGamePadState.IsButtonDown(Buttons.LeftTrigger) && CurrentGameInfo.JetEnabled)
            {
                // The trigger only boosts speed when the jet is unlocked; otherwise speed falls
                // back to normal and the flameless jet animation plays.
                currentMoveSpeed = fastMoveSpeed;
                Jet.PlayAnimation(jetfire);
            }
            else
            {
                currentMoveSpeed = normalMoveSpeed;
                Jet.PlayAnimation(jet);
            }

            //get the direction of travel based upon stick movement.
            moveDirection.X = Game1.Input[0].CurrentGamePadState.ThumbSticks.Left.X;
            // Stick Y grows upwards while screen Y grows downwards, so it is negated: pushing up
            // gives a negative Y and moves the figure up.
            moveDirection.Y = -Game1.Input[0].CurrentGamePadState.ThumbSticks.Left.Y;

            // Movement is judged on the raw values, before the per-axis dead zone below is
            // applied.
            if (moveDirection.X < .05 && moveDirection.X > -.05 && moveDirection.Y < .05 && moveDirection.Y > -.05)
                pointerMoving = false;
            else
                pointerMoving = true;

            //1 Pixel drag concept.....
            if (moveDirection.X < .05f && moveDirection.X > -.05f)
            {
                // Each axis within 0.05 of zero is cleared on its own, so a stick at (0.03, 0.5)
                // moves straight up: Y becomes -0.5 and at normal speed the figure rises 2.5
                // pixels.
                moveDirection.X = 0;
            }

            //(drag again) 
            if (moveDirection.Y < .05f && moveDirection.Y > -.05f)
            {
                moveDirection.Y = 0;
            }

            //add the change to the location
            location += moveDirection * currentMoveSpeed;
            // Jet angle in radians from the movement direction: left gives pi and down gives pi/2;
            // with the stick centred Math.Atan2(0, 0) returns 0, so an idle jet points right.
            JetRotation = (float)Math.Atan2(moveDirection.Y, moveDirection.X);

            //flip head
            if (moveDirection.X > 0)
            {
                // The three cases cover every X; centred and right share the unflipped pose, so
                // the head only mirrors while moving left.
                flipHead = SpriteEffects.None;
                headLocMod = new Vector2(190, 142);
            }
            if (moveDirection.X < 0)
            {
                flipHead = SpriteEffects.FlipHorizontally;
                headLocMod = new Vector2(179, 142);
            }
            if (moveDirection.X == 0)
            {
                flipHead = SpriteEffects.None;
                headLocMod = new Vector2(190, 142);
            }

            //move glasses when head is flipped
            if (flipHead == SpriteEffects.None)
            {
                // Glasses and headset follow the head: when mirrored, the glasses shift 22 pixels
                // left and the headset 2.
                glassesModLoc = new Vector2(218, 159);
                headsetModLoc = new Vector2(213, 164);
            }
            else
            {
                glassesModLoc = new Vector2(196, 159);
                headsetModLoc = new Vector2(211, 164);
            }

            //ensure boundaries aren't passed
            if (location.X < -200)
                location.X = -200;
            // Clamping runs after the move, so the stored top-left stays within -200 to 980
            // horizontally and -182 to 440 vertically; the point Location returns without the
            // pistol then spans 84 to 1264 across.
            if (location.X > 980)
                location.X = 980;
            if (location.Y < -182)
                location.Y = -182;
            if (location.Y > 440)
                location.Y = 440;
        }

        /// <summary>
        /// Handles the sound of the copter flying around
        /// </summary>
        public virtual void HandleChopperSound()
        {
            // Counts this update toward the next cue.
            updatesSinceChopperSound++;

            // Queued updates are added once and the queue reset to 0, bringing the next cue
            // forward: with 499 counted, this update makes 500 and 100 queued makes 600, past any
            // threshold from 580 to 589.
            if (CurrentGameInfo.ChopperUpdatesToAdd > 0)
            {
                updatesSinceChopperSound += CurrentGameInfo.ChopperUpdatesToAdd;
                CurrentGameInfo.ChopperUpdatesToAdd = 0;
            }

            // Using >= means a queued jump past the threshold still triggers; the count restarts
            // at 0, dropping any excess.
            if (updatesSinceChopperSound >= updatesUntilNextChopperSound)
            {
                PlayChopperSound = true;

                updatesSinceChopperSound = 0;

                //random number between 580 and 590...600 ish update cycles in a 10 second time frame
                Random random = new Random();
                // Random.Next excludes its upper bound, so the next gap is 580 to 589 updates.
                updatesUntilNextChopperSound = random.Next(580, 590);
            }

            if (PlayChopperSound == true)
            {
                AudioManager.PlayCue("America Chopper 02");
                PlayChopperSound = false;
            }

            // Looping is set on both head animations each update, so whichever one Draw picks
            // keeps cycling while JohnTalking is set and stops looping otherwise.
            if (CurrentGameInfo.JohnTalking)
            {
                head.IsLooping = true;
                headCigar.IsLooping = true;
            }
            else
            {
                head.IsLooping = false;
                headCigar.IsLooping = false;
            }
        }
    }    
}
